/*
 * Tears down a node that is leaving play. Its HUD is disabled first, and it is removed from the
 * turn manager if controllable. Necron-owned destroyable nodes get a disintegrate action and may
 * despawn, every buff is removed, and interaction is disabled through a subtask.
 */
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using System.Collections;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskNodeDespawn : TaskNode, IExecuteNode, IExecuteINodeControllable, IExecuteINodeDestroyable, IExecuteINodeInteractive, IExecuteINodeBuffable
    {
        public TaskNodeDespawn(Node node) : base(node)
        {

        }

        IEnumerator IExecute<Node>.Execute(Node node)
        {
            // This is appended as a step rather than added as an action, and it runs with no
            // component check.
            AppendStep(new StepNodeHudDisable(node));
            yield break;
        }

        IEnumerator IExecute<INodeDestroyable>.Execute(INodeDestroyable node)
        {
            // Nodes of any other faction get no destroyable action here.
            if (node.GetNodePlayer().GetPlayer().Faction.type == Faction.TYPE.NECRON)
            {
                AddAction(new ActionINodeDestroyableDisintegrateFactory(node));
                // The despawn action is added only when CanDespawn allows it, while the
                // disintegrate action is added either way.
                if (node.CanDespawn())
                {
                    AddAction(new ActionNodeDespawn(node.Get()));
                }
            }
            yield break;
        }

        IEnumerator IExecute<INodeControllable>.Execute(INodeControllable node)
        {
            AddAction(new ActionTurnEntityRemove(BattleManager.TurnManager, node));
            yield break;
        }

        IEnumerator IExecute<INodeInteractive>.Execute(INodeInteractive node)
        {
            yield return Execute(new TaskINodeInteractiveDisable(node));
        }

        IEnumerator IExecute<INodeBuffable>.Execute(INodeBuffable node)
        {
            foreach (var buff in node.GetBuffs().Gets())
            {
                // Unlike at battle end, buffs with nbTurn -1 are removed here too.
                yield return Execute(new TaskINodeBuffableRemove(node, buff, buff.instanceNumber));
            }
            yield break;
        }
    }
}
