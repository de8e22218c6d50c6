/*
 * Succeeds when the unit targeted by targetAction has at least one enabled skill whose type
 * behaviour is a melee attack. It fails when no action is set or the target cannot hold skills.
 */
using System.Collections.Generic;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory( "Mechanicus/Unit Target" )]
    public class UnitTargetHasMeleeWeapon : ConditionalINodeSkillable
    {
        // Public
        public SharedTargetAction targetAction;

        // Public
        public override TaskStatus OnUpdate()
        {
            if( targetAction.Value == null )
            {
                return TaskStatus.Failure;
            }

            INodeDestroyable _target = targetAction.Value.TargetDestroyableInfo.GetTarget();

            // Targets that are destroyable but not skillable have no skills to check.
            INodeSkillable _nodeSkillable = _target as INodeSkillable;
            if( _nodeSkillable == null )
            {
                return TaskStatus.Failure;
            }

            // Only enabled skills that carry a type behaviour are listed, so disabled melee skills
            // do not count.
            IEnumerable<global::Mechanicus.Dungeon.Data.Skills.ISkill> _skills = _nodeSkillable.GetSkills().GetEnabledSkillsBehaviours<global::Mechanicus.Dungeon.Data.Skills.SkillBehaviourType>();
            foreach( var _skill in _skills )
            {
                // The first melee match is enough, so the order of skills does not matter.
                if( _skill.Get<global::Mechanicus.Dungeon.Data.Skills.SkillBehaviourType>().Is( global::Mechanicus.Dungeon.Data.Skills.SkillBehaviourType.TYPE.ATTACK_MELEE ) )
                {
                    return TaskStatus.Success;
                }
            }

            return TaskStatus.Failure;
        }
    }
}
