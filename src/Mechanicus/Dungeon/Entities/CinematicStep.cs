/*
 * One cinematic entry: its trigger, a disable flag and the task to run. The inspector shows
 * fullTurnNumber only for turn-begin and before-playing triggers, and roomRange only for
 * DUNGEON_IDLE.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public sealed class CinematicStep : UniqueObject
    {
        public bool disable;
        public Cinematic.TRIGGERS trigger;

        [ShowIf(nameof(ShowFullTurnNumberIf), true)]
        public int fullTurnNumber;

        [ShowIf(nameof(trigger), Cinematic.TRIGGERS.DUNGEON_IDLE, true)]
        public int roomRange;

        public ITaskCinematic task;

        private bool ShowFullTurnNumberIf()
        {
            if (trigger == Cinematic.TRIGGERS.BATTLE_BEFORE_PLAYING ||
                trigger == Cinematic.TRIGGERS.BATTLE_TURN_BEGIN)
            {
                return true;
            }

            return false;
        }
    }
}
