/*
 * Condition that succeeds when at least one scarab trap exists in the full trap list, not just the
 * available ones, and fails when there are none.
 */
using System.Linq;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory("Mechanicus/Scarabs")]
    public class RequireScarabTrap : ConditionalINodeSkillable
    {
        public override TaskStatus OnUpdate()
        {
            // global:: is needed because inside this namespace the name Mechanicus would resolve
            // to BehaviorDesigner.Runtime.Mechanicus.
            if (global::Mechanicus.Dungeon.Config.Search.NodeScarabsTrap.GetAll().Count <= 0)
            {
                return TaskStatus.Failure;
            }
            return TaskStatus.Success;
        }
    }
}
