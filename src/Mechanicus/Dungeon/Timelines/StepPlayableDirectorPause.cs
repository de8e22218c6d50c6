/*
 * Timeline step that pauses a PlayableDirector when it starts and completes on its first Update,
 * leaving the director paused.
 */
using UnityEngine.Playables;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepPlayableDirectorPause : StepItem<PlayableDirector>
    {
        public StepPlayableDirectorPause(PlayableDirector timeline) : base(timeline)
        {
        }

        public override void Start() => item.Pause();

        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}
