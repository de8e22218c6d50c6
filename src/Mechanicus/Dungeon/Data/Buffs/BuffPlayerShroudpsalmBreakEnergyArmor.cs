/*
 * Player buff whose add and remove tasks work with a separate armor-breaker buff that lowers
 * energy armor by armorBreak. GetBuff builds that buff and tags it with the stored buffGuidAdded.
 */
using System;
using Mechanicus.Dungeon.Blackbox.Tasks;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs
{
    public class BuffPlayerShroudpsalmBreakEnergyArmor : BuffPlayer, IBuffTriggerAdd, IBuffTriggerRemove {
        public int armorBreak;

        [SerializeField]
        private Guid buffGuidAdded;
        
        public override object Clone() {
            BuffPlayerShroudpsalmBreakEnergyArmor clone = (BuffPlayerShroudpsalmBreakEnergyArmor)base.Clone();
            clone.armorBreak = armorBreak;
            // Because buffGuidAdded is kept, buffs produced by the clone's GetBuff carry the same
            // guid as the original's.
            clone.buffGuidAdded = buffGuidAdded;

            return clone;
        }
        
        /// <summary>
        /// Returns a new instance on each call with nbTurn -1, physical decrease 0 and energy
        /// decrease armorBreak. For example, armorBreak 2 gives energyDecrease 2.
        /// </summary>
        public BuffArmorBreaker GetBuff() {
            BuffArmorBreaker buff = new BuffArmorBreaker();
            buff.nbTurn = -1;
            buff.physicalDecrease = 0;
            buff.energyDecrease = armorBreak;
            buff.SetGuid(buffGuidAdded);
            
            return buff;
        }

        ITaskBuff IBuffTriggerAdd.GetTask() {
            return new TaskBuffPlayerShroudpsalmEnergyArmorAdd();
        }

        ITaskBuff IBuffTriggerRemove.GetTask() {
            return new TaskBuffPlayerShroudpsalmEnergyArmorRemove();
        }
    }
}
