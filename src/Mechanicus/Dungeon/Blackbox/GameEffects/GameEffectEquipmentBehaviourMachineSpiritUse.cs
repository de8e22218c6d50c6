/*
 * Advances the machine spirit level in the equipment's behaviour data by one on each use.
 */
using Mechanicus.Dungeon.Data.Equipments;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectEquipmentBehaviourMachineSpiritUse : GameEffectIEquipmentBehaviour<EquipmentBehaviourMachineSpirit>
    {
        public GameEffectEquipmentBehaviourMachineSpiritUse(IEquipment equipment, EquipmentBehaviourMachineSpirit behaviour) : base(equipment, behaviour) { }

        public override void Apply()
        {
            GetData<EquipmentBehaviourMachineSpiritData>().spiritLevel++;

            // The level wraps to zero once it passes the behaviour's max capacity: with a max of
            // 3, level 3 goes to 4 and then to 0.
            if (GetData<EquipmentBehaviourMachineSpiritData>().spiritLevel > behaviour.GetMaxCapacity())
            {
                GetData<EquipmentBehaviourMachineSpiritData>().spiritLevel = 0;
            }
        }
    }
}
