/*
 * Condition that succeeds only when the turn manager's current turn entity is a
 * TurnEntityControllableCtan whose type equals the type set on this task. Any other turn entity
 * fails.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory("Mechanicus/Ctan")]
    public class CtanTurnEntityType : ConditionalINodeSkillable
    {
        /// <summary>
        /// Serialized by Unity so each task instance in a tree can be set to match a different
        /// type.
        /// </summary>
        [SerializeField] private TurnEntityControllableCtan.TYPE type;

        public override TaskStatus OnUpdate()
        {
            ITurnEntity currentTurnEntity = BattleManager.TurnManager.GetCurrentTurnEntity();
            // A turn entity of any other class, or none at all, yields null here and fails.
            var turnEntityControllableCtan = currentTurnEntity as TurnEntityControllableCtan;
            if (turnEntityControllableCtan == null)
            {
                return TaskStatus.Failure;
            }

            if (turnEntityControllableCtan.type != this.type)
            {
                return TaskStatus.Failure;
            }
            return TaskStatus.Success;
        }
    }
}
