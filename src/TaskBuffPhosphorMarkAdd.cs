/*
 * Adds a phosphor mark by adding an ActionINodeDestroyableRevealLife action, built with false and
 * marked instant through SetInstant, for the destroyable node. A node that is not INodeDestroyable
 * gets no action.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;

public class TaskBuffPhosphorMarkAdd : TaskBuff<BuffPhosphorMark>
{
    public TaskBuffPhosphorMarkAdd()
    {
    }

    public override IEnumerator Execute()
    {
        INodeDestroyable nodeHealth = nodeBuffable as INodeDestroyable;
        if (nodeHealth == null)
        {
            yield break;
        }
        AddAction(new ActionINodeDestroyableRevealLife(nodeHealth, false).SetInstant());
        yield return null;
    }
}
