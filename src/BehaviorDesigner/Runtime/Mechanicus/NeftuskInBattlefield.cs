/*
 * Condition that succeeds while the owning Neftusk lord's data reports it as on the battlefield,
 * and fails otherwise.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory("Mechanicus/Neftusk")]
    public class NeftuskInBattlefield : ConditionalINodeSkillable
    {
        public override TaskStatus OnUpdate()
        {
            // Requires the owning node to be a NodeNecronLordNeftusk, since the cast result is
            // used without a null test.
            var neftusk = nodeSkillable as NodeNecronLordNeftusk;
            if (!neftusk.data.IsInBattleField)
            {
                return TaskStatus.Failure;
            }

            return TaskStatus.Success;
        }
    }
}
