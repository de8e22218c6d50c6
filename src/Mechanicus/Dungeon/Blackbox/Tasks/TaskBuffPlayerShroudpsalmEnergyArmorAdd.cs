/*
 * Attaches the buff returned by GetBuff to the buffed node through an action, then ends without
 * yielding anything.
 */
using System.Collections;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Blackbox.Actions;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBuffPlayerShroudpsalmEnergyArmorAdd : TaskBuff<BuffPlayerShroudpsalmBreakEnergyArmor>
    {
        public override IEnumerator Execute ()
        {
            AddAction (new ActionINodeBuffableAdd (nodeBuffable, buff.GetBuff ()));
            yield break;
        }
    }
}
