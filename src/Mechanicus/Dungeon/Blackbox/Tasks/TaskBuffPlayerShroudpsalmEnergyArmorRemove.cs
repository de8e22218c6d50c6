/*
 * Removes the buff returned by GetBuff from the buffed node by running a removal task and waiting
 * for it to finish.
 */
using System.Collections;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Blackbox.Actions;
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBuffPlayerShroudpsalmEnergyArmorRemove : TaskBuff<BuffPlayerShroudpsalmBreakEnergyArmor>
    {
        public override IEnumerator Execute ()
        {
            yield return Execute (new TaskINodeBuffableRemove (nodeBuffable, buff.GetBuff ()));
        }
    }
}
