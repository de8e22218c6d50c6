/*
 * Timeline step that makes a PlayableDirector evaluate its graph once at its current time when the
 * step starts, then completes on its first Update.
 */
using UnityEngine.Playables;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepPlayableDirectorEvaluate : StepItem<PlayableDirector>
    {
        public StepPlayableDirectorEvaluate(PlayableDirector timeline) : base(timeline)
        {
        }

        public override void Start() => item.Evaluate();

        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}
