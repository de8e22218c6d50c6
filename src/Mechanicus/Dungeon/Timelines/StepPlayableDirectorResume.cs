/*
 * Timeline step that resumes a PlayableDirector when it starts and completes on its first Update.
 */
using UnityEngine.Playables;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepPlayableDirectorResume : StepItem<PlayableDirector>
    {
        public StepPlayableDirectorResume(PlayableDirector timeline) : base(timeline)
        {
        }

        public override void Start() => item.Resume();

        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}
