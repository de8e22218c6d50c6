/*
 * A conditional buff that applies only to techpriest nodes carrying no melee weapon, decided by
 * scanning their equipment.
 */
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Data.Buffs {
    public class BuffDominusBuff : Buff, IBuffConditionnal {
        public BuffDominusBuff() {
            
        }

        /// <summary>
        /// Any node that is not a NodeTechpriest gets false. A techpriest with no equipment, or
        /// whose equipment has no customize behaviour, gets true. One melee weapon anywhere in the
        /// list is enough to return false early.
        /// </summary>
        public bool ShouldApply(INodeBuffable nodeBuffable) {
            var node = nodeBuffable as NodeTechpriest;
            if (node == null) return false;

            var equipments = node.data.equipments.Gets();
            foreach (IEquipment equipment in equipments) {
                var behaviourCustomizeTechpriest = equipment.Get<EquipmentBehaviourModelCustomizeTechpriest>();
                if (behaviourCustomizeTechpriest != null) {
                    if (behaviourCustomizeTechpriest.IsMeleeWeapon()) {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
