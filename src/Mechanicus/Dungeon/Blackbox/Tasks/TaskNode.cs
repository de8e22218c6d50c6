/*
 * Dispatches one task on a node to per-capability handlers. A concrete task opts in by
 * implementing IExecute interfaces such as IExecuteINodeControllable. Execute then checks fifteen
 * such interfaces in a fixed order, looks up the matching component on the node, and yields that
 * handler's enumerator. One task can therefore run several handlers. For TaskNodeBattleEnd the
 * order is controllable, buffable, hacker, tactical point collectable, then servoskull, whatever
 * order the interfaces are listed in on the class.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using System.Collections;
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// The node goes to the TaskItem&lt;Node&gt; base; Execute reads the inherited item and calls
    /// GetComponent on it.
    /// </summary>
    public abstract class TaskNode : TaskItem<Node>
    {
        protected TaskNode(Node node) : base(node)
        {

        }

        /// <summary>
        /// The checks are independent ifs, not else-ifs, so every implemented interface whose
        /// component is present gets its handler. The enumerators are yielded one after another, so
        /// reordering these blocks changes the order in which handlers run.
        /// </summary>
        public override IEnumerator Execute()
        {
            // The plain Node handler needs no component lookup, so whenever it is implemented it
            // runs, and it runs before all others.
            if (this is IExecuteNode) {
                yield return (this as IExecuteNode).Execute(item);
            }

            if (this is IExecuteINodeControllable) {

                // Each later block follows the same pattern: fetch the capability from the node's
                // components and skip the handler when the node lacks it. A task can therefore
                // implement an interface the node does not support without failing.
                INodeControllable node = item.GetComponent<INodeControllable>();
                if (node != null)
                {
                    yield return (this as IExecuteINodeControllable).Execute(node);
                }
            }

            if (this is IExecuteINodeSkillable)
            {
                INodeSkillable node = item.GetComponent<INodeSkillable>();
                if (node != null)
                {
                    yield return (this as IExecuteINodeSkillable).Execute(node);
                }
            }

            if (this is IExecuteINodeDestroyable)
            {
                INodeDestroyable node = item.GetComponent<INodeDestroyable>();
                if (node != null)
                {
                    yield return (this as IExecuteINodeDestroyable).Execute(node);
                }
            }

            if (this is IExecuteINodeBuffable)
            {
                INodeBuffable node = item.GetComponent<INodeBuffable>();
                if (node != null)
                {
                    yield return (this as IExecuteINodeBuffable).Execute(node);
                }
            }

            if (this is IExecuteINodeAwaken)
            {
                INodeAwakable node = item.GetComponent<INodeAwakable>();
                if (node != null)
                {
                    yield return (this as IExecuteINodeAwaken).Execute(node);
                }
            }

            if (this is IExecuteINodeInteractive)
            {
                INodeInteractive node = item.GetComponent<INodeInteractive>();
                if (node != null)
                {
                    yield return (this as IExecuteINodeInteractive).Execute(node);
                }
            }

            if (this is IExecuteINodeHacker)
            {
                INodeHacker node = item.GetComponent<INodeHacker>();
                if (node != null)
                {
                    yield return (this as IExecuteINodeHacker).Execute(node);
                }
            }

            if (this is IExecuteINodeTacticalPointCollectable)
            {
                INodeTacticalPointCollectable node = item.GetComponent<INodeTacticalPointCollectable>();
                if (node != null)
                {
                    yield return (this as IExecuteINodeTacticalPointCollectable).Execute(node);
                }
            }

            // From here some lookups ask for concrete component classes instead of interfaces, so
            // only those classes or their subclasses match.
            if (this is IExecuteNodeServoskull)
            {
                NodeServoskull node = item.GetComponent<NodeServoskull>();
                if (node != null)
                {
                    yield return (this as IExecuteNodeServoskull).Execute(node);
                }
            }

            if (this is IExecuteNodeScarabs)
            {
                NodeScarabs node = item.GetComponent<NodeScarabs>();
                if (node != null)
                {
                    yield return (this as IExecuteNodeScarabs).Execute(node);
                }
            }

            if (this is IExecuteNodeTechpriest)
            {
                NodeTechpriest node = item.GetComponent<NodeTechpriest>();
                if (node != null)
                {
                    yield return (this as IExecuteNodeTechpriest).Execute(node);
                }
            }

            if (this is IExecuteIAreaTrigger)
            {
                IAreaTrigger node = item.GetComponent<IAreaTrigger>();
                if (node != null)
                {
                    yield return (this as IExecuteIAreaTrigger).Execute(node);
                }
            }

            if (this is IExecuteNodeNecronDeathMark)
            {
                NodeNecronDeathMark node = item.GetComponent<NodeNecronDeathMark>();
                if (node != null)
                {
                    yield return (this as IExecuteNodeNecronDeathMark).Execute(node);
                }
            }

            if (this is IExecuteIAreaSpawn)
            {
                IAreaSpawn node = item.GetComponent<IAreaSpawn>();
                if (node != null)
                {
                    yield return (this as IExecuteIAreaSpawn).Execute(node);
                }
            }
        }


    }
}
