/*
 * Resets the machine spirit level in the equipment's behaviour data to zero. The data is read from
 * the equipment, not from the behaviour object.
 */
using Mechanicus.Dungeon.Data.Equipments;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectEquipmentBehaviourMachineSpiritReset : GameEffectIEquipmentBehaviour<EquipmentBehaviourMachineSpirit>
    {
        public GameEffectEquipmentBehaviourMachineSpiritReset(IEquipment equipment, EquipmentBehaviourMachineSpirit behaviour) : base(equipment, behaviour) { }

        public override void Apply()
        {
            var data = GetData<EquipmentBehaviourMachineSpiritData>();
            data.spiritLevel = 0;
        }
    }
}
