/*
 * Scores each candidate TargetAction by simulating the skill tagged skillTag from its destination
 * with a TargetBuffableSearch. The candidate that reaches the most targets wins. Among equal
 * counts, the one whose furthest reached unit, other than the node itself, is nearest to the
 * destination wins. A full tie goes to the later candidate.
 */
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory( "Mechanicus/Select" )]
    public class SelectSkillMostImpactTargetWithMove : SelectTarget
    {
        // Public
        public SkillBehaviourTag.TAG skillTag;

        // Protected
        protected override void ChooseTarget()
        {
            ISkill _skill = nodeSkillable.GetSkills().Get( skillTag );
            SkillBehaviourTarget _skillTarget = _skill.Get<SkillBehaviourTarget>();
            TargetBuffableSearch _tbs = new TargetBuffableSearch( nodeSkillable, _skillTarget.GetDefaultInfo() );

            int _nbTargetActions = 0;
            // Starting at the maximum float lets the first candidate be taken even when it reaches
            // nothing.
            float _distanceMaxFromAllies = float.MaxValue;

            foreach( TargetAction _targetAction in sharedTargetActions.Value )
            {
                // One search object is reused and re-aimed for each candidate before SearchTarget
                // runs.
                _tbs.SetOrigin( _targetAction.Destination.node );
                if( _targetAction.TargetDestroyableInfo != null )
                {
                    _tbs.SetLookAt( _targetAction.TargetDestroyableInfo.GetTargetPoint() );
                }

                _tbs.SearchTarget( false );
                int _targetCount = _tbs.GetTargets().Count;
                // This is the largest distance from the destination to a reached unit. Units at 2
                // and 6 give 6. When only the node itself is reached, it stays 0.
                float _distance = 0;
                foreach( TargetBuffableInfo _target in _tbs.GetTargets() )
                {
                    if( _target.GetTarget() == nodeSkillable )
                    {
                        continue; // Do not count myself in distance between allies
                    }

                    _distance = Mathf.Max( _distance, Vector3.Distance( _targetAction.Destination.node.Position, _target.GetTarget().GetCenterPosition() ) );
                }

                if( _targetCount < _nbTargetActions )
                {
                    continue;
                }

                if( _targetCount == _nbTargetActions && ( _distance > _distanceMaxFromAllies ) )
                {
                    continue;
                }

                _nbTargetActions = _targetCount;
                _distanceMaxFromAllies = _distance;
                targetActionSelected = _targetAction;
            }
        }
    }
}
