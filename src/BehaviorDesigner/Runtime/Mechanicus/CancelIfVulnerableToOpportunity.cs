/*
 * Conditional task that fails when enemies could make an opportunity attack on the node, except
 * that a random roll lets it succeed anyway errorPercent of the time. Nodes that are not
 * controllable always pass.
 */
using BehaviorDesigner.Runtime.Tasks;
using ZenveVik.Utils;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using System.Linq;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory( "Mechanicus/Character" )]
    public class CancelIfVulnerableToOpportunity : ConditionalINodeSkillable
    {
        // Public
        public int errorPercent = 10;
        
        // Public
        public override TaskStatus OnUpdate()
        {
            INodeControllable _nodeControllable = nodeSkillable as INodeControllable;
            if( _nodeControllable == null)
            {
                return TaskStatus.Success;
            }
            
            var _possibleEnemyTiles = SearchINodeControllableFactory.GetAllEnemyCanOpportunityCanTarget( _nodeControllable ).ToList();
            // The roll falls between 0 and 100. With errorPercent 10, a roll of 7.3 passes and a
            // roll of 42 goes on to the threat check. An errorPercent of 0 never passes by roll.
            float _random = UnityEngine.Random.Range( 0f, 100f );
            bool _error = _random < errorPercent;
            
            // errorPercent chances to not avoid opportunistic attacks
            if( _error )
            {
                return TaskStatus.Success;
            }

            if( _possibleEnemyTiles.Count > 0 )
            {
                return TaskStatus.Failure;
            }
            
            return TaskStatus.Success;
        }
    }
}
