/*
 * Plays a PlayableDirector and holds the timeline until the director's duration has run out in
 * step time or playback has ended.
 */
using UnityEngine.Playables;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepPlayableDirectorPlay : StepItem<PlayableDirector>
    {
        private double duration;
        public StepPlayableDirectorPlay(PlayableDirector timeline) : base(timeline)
        {
        }

        public override void Start()
        {
            duration = item.duration;
            item.Play();
        }

        public override bool Update(float deltaTime)
        {
            duration -= deltaTime;
            // The countdown starts from the director's duration captured at Start. A 3-second
            // timeline therefore releases after 3 seconds of deltaTime even if its graph is not
            // done.
            if(duration <=0) return true;
            
            if (item.time < item.duration || !item.playableGraph.IsDone())
                return false;
            return true;
        }

        public override void End()
        {
            
        }
    }
}
