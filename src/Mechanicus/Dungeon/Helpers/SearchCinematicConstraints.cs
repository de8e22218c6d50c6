/*
 * Finds the next cinematic step that should play for a given trigger. Steps are scanned in list
 * order, and the first one that passes CheckStep is returned. CheckStep rejects disabled steps,
 * steps for a different trigger and steps whose guid is already recorded as done. It then applies
 * a trigger-specific rule, which compares against the turn number or the current room's distance
 * from the start.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    public static class SearchCinematicConstraints
    {
        /// <summary>
        /// Returns null for a null cinematic or when no step matches, otherwise the matching step.
        /// </summary>
        public static CinematicStep HasCinematic(Cinematic cinematic, Cinematic.TRIGGERS trigger)
        {
            if (cinematic == null)
            {
                return null;
            }

            var cinematicStep = GetStep(cinematic, trigger);
            if (cinematicStep == null)
            {
                return null;
            }

            return cinematicStep;
        }

        /// <summary>
        /// Order matters: when several steps qualify, the earliest one in cinematic.steps wins.
        /// </summary>
        private static CinematicStep GetStep(Cinematic cinematic, Cinematic.TRIGGERS trigger)
        {
            foreach (var step in cinematic.steps)
            {
                if (!CheckStep(cinematic, step, trigger))
                {
                    continue;
                }

                return step;
            }

            return null;
        }

        private static bool CheckStep(Cinematic cinematic, CinematicStep step, Cinematic.TRIGGERS trigger)
        {
            if (step.disable)
            {
                return false;
            }

            if (step.trigger != trigger)
            {
                return false;
            }

            // Steps are tracked as done by guid in the cinematic's data, so a finished step cannot
            // match again.
            if (cinematic.data.cinematicStepDone.Contains(step.GetGuid()))
            {
                return false;
            }

            switch (trigger)
            {
                case Cinematic.TRIGGERS.BATTLE_LAUNCH:
                    return true;
                // Both turn triggers need an exact match: a step with fullTurnNumber 3 passes only
                // while GetTurnNumber() returns 3.
                case Cinematic.TRIGGERS.BATTLE_TURN_BEGIN:
                {
                    UnityEngine.Debug.Log("FULL TURN " + BattleManager.TurnManager.GetTurnNumber());
                    if (step.fullTurnNumber != BattleManager.TurnManager.GetTurnNumber())
                    {
                        return false;
                    }

                    return true;
                }
                case Cinematic.TRIGGERS.BATTLE_BEFORE_PLAYING:
                {
                    UnityEngine.Debug.Log("FULL TURN " + BattleManager.TurnManager.GetTurnNumber());
                    if (step.fullTurnNumber != BattleManager.TurnManager.GetTurnNumber())
                    {
                        return false;
                    }

                    return true;
                }
                case Cinematic.TRIGGERS.BATTLE_WIN:
                    return true;
                case Cinematic.TRIGGERS.DUNGEON_START:
                    return true;
                // The step's roomRange must equal the range stored in the BFS data of the room the
                // Mechanicus side is currently in.
                case Cinematic.TRIGGERS.DUNGEON_IDLE:
                {
                    var room = DungeonManager.map.GetRoom(DungeonManager.GetMechanicus().data.room);
                    if (step.roomRange != room.GetBfsDataFromStart().range)
                    {
                        return false;
                    }

                    return true;
                }
                // Any trigger without a case here never matches.
                default:
                    return false;
            }
        }
    }
}
