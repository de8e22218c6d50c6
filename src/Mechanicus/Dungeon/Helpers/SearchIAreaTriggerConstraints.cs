/*
 * Decides whether an area trigger may fire. It checks the player list, then the required awakening
 * level, then the once-only state. Objective-based protection is checked last. A trigger that
 * belongs to the current go-to-position objective may fire even while other remaining objectives
 * would otherwise protect it.
 */
using System.Linq;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    public static class SearchIAreaTriggerConstraints
    {
        /// <summary>
        /// The player must be among the trigger's triggerable players before the general checks
        /// run.
        /// </summary>
        public static bool CanBeTriggered(IAreaTrigger areaTrigger, Player player)
        {
            if (!areaTrigger.GetPlayerTriggerables().Contains(player))
            {
                return false;
            }

            return CanBeTriggered(areaTrigger);
        }

        /// <summary>
        /// The trigger's awake level must not exceed the current alarm level: level 2 fails while
        /// the gauge is at 1 and passes at 2 or more.
        /// </summary>
        public static bool CanBeTriggered(IAreaTrigger areaTrigger)
        {
            if (areaTrigger.GetAwakeLevel() > DungeonManager.dungeonAwakeGauge.GetCurrentAlarmLevel())
            {
                return false;
            }

            if (areaTrigger.TriggerOnlyOnce() && areaTrigger.IsTriggered)
            {
                return false;
            }

            // The current-objective check comes before IsProtected, so a trigger in the current
            // objective passes even though it also counts as protected.
            var objective = BattleManager.GetObjective() as ObjectiveGoToPosition;
            if (objective != null && objective.GetRemainingAreaTriggers().Contains(areaTrigger))
            {
                return true;
            }

            if (IsProtected(areaTrigger))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Protected means the trigger is still listed by any remaining go-to-position objective,
        /// including the current one.
        /// </summary>
        public static bool IsProtected(IAreaTrigger areaTrigger)
        {
            var objectivesGoToPosition = BattleManager.GetRemainingObjectivesGoToPosition();
            foreach (var objectiveGoToPosition in objectivesGoToPosition)
            {
                if (objectiveGoToPosition.GetRemainingAreaTriggers().Contains(areaTrigger))
                {
                    return true;
                }
            }

            return false;
        }

        public static bool InCurrentObjective(IAreaTrigger areaTrigger)
        {
            var objective = BattleManager.GetObjective() as ObjectiveGoToPosition;
            if (objective != null && objective.GetRemainingAreaTriggers().Contains(areaTrigger))
            {
                return true;
            }

            return false;
        }

        public static bool HasSomethingToTrigger(IAreaTrigger areaTrigger)
        {
            return areaTrigger.HasSomethingToTrigger();
        }
    }
}
