/*
 * Per-instance data tracking whether the equipment is broken; Initialize resets the flag to false
 * after the base setup.
 */
namespace Mechanicus.Dungeon.Data.Equipments
{
    public class EquipmentBehaviourBreakableData : EquipmentBehaviourData
    {
        public bool isBroken;

        protected override void Initialize() {
            base.Initialize();
            this.isBroken = false;
        }
    }
}
