// Stand-in for DOTween's DG.Tweening.Sequence (not the library): tweens and intervals laid out on one timeline
// that the sequence's own clock (delay, loops, yoyo) runs through.
using System.Collections.Generic;

namespace DG.Tweening
{
    public sealed class Sequence : Tween
    {
        internal readonly List<(Tween tween, float start)> children = new List<(Tween, float)>();

        internal Sequence() { ease = Ease.Linear; }

        internal void Add(Tween tween, float start)
        {
            DOTween.Remove(tween);
            tween.sequenceParent = this;
            children.Add((tween, start));
            float end = start + tween.delay + tween.FullDuration;
            if (end > duration) duration = end;
        }

        internal override void Startup() { }

        internal override void Apply(float time, int loop)
        {
            float at = duration <= 0f ? time : Eased(time) * duration;
            foreach (var (tween, start) in children.ToArray())
            {
                if (!active) return;
                tween.GotoFromParent(at - start);
            }
        }

        internal override void OnNewLoop()
        {
            if (loopType != LoopType.Restart) return;
            foreach (var (tween, _) in children) tween.ResetClock();
        }

        internal override void OnKilled()
        {
            foreach (var (tween, _) in children)
            {
                tween.active = false;
                tween.playing = false;
            }
        }
    }
}
