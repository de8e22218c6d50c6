using System.Collections.Generic;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory( "Mechanicus/Select" )]
    public class SelectSkillMostImpactSafestTargetWithMove : SelectTarget
    {
        // Public
        public SkillBehaviourTag.TAG skillTag;

        // Protected
        protected override void ChooseTarget()
        {
            // Throws if no skill with skillTag is found, so the tag must name a skill this unit
            // owns.
            ISkill _skill = nodeSkillable.GetSkills().Get( skillTag );
            SkillBehaviourTarget _skillTarget = _skill.Get<SkillBehaviourTarget>();
            // A single search object is reused for every candidate, with only its origin and
            // look-at point changed on each pass.
            TargetDestroyableSearch _tds = new TargetDestroyableSearch( nodeSkillable, _skillTarget.GetDefaultInfo() );

            int _nbTargetActions = 0;
            float _distanceMinFromEnemies = 0f;

            IList<global::Mechanicus.Dungeon.Entities.INodeControllable> _allEnemies =
                SearchINodeControllableFactory.GetAllEnemyActiveAlive( nodeSkillable.GetPlayer() );
            // Keeps the candidate that hits the most targets. Ties go to the larger value of the
            // nearest enemy distance. Ties on both go to the later entry, because equality is not
            // skipped.
            foreach( TargetAction _targetAction in sharedTargetActions.Value )
            {
                _tds.SetOrigin( _targetAction.Destination.node );
                if( _targetAction.TargetDestroyableInfo != null )
                {
                    // With no target info, the look-at point set for an earlier candidate is still
                    // in effect.
                    _tds.SetLookAt( _targetAction.TargetDestroyableInfo.GetTargetPoint() );
                }

                _tds.SearchTarget( false );
                int _targetCount = _tds.GetTargets().Count;
                // This is the distance from the destination to the nearest living enemy. For
                // enemies at 3 and 7 it is 3.
                float _distance = float.MaxValue;
                foreach( global::Mechanicus.Dungeon.Entities.INodeControllable _enemy in _allEnemies )
                {
                    _distance = Mathf.Min( _distance, Vector3.Distance( _targetAction.Destination.node.Position, _enemy.GetCenterPosition() ) );
                }

                // A candidate that hits zero targets can still win while nothing better is found,
                // since the count starts at 0.
                if( _targetCount < _nbTargetActions )
                {
                    continue;
                }

                if( _targetCount == _nbTargetActions && ( _distance < _distanceMinFromEnemies ) )
                {
                    continue;
                }

                _nbTargetActions = _targetCount;
                _distanceMinFromEnemies = _distance;
                targetActionSelected = _targetAction;
            }
        }
    }
}
