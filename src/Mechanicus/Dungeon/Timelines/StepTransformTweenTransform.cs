/*
 * Timeline step that tweens a transform to a world position, and optionally to Euler angles, over
 * a duration. It stays open until the move tween completes.
 */
using DG.Tweening;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepTransformTweenTransform : Step
    {
        private readonly Transform transform;
        private readonly Vector3 position;
        /// <summary>
        /// This is null when the step is built with the position-only constructor, which means no
        /// rotation tween is started.
        /// </summary>
        private readonly Vector3? eulerAngles;

        private float duration;
        private readonly Ease ease;

        private bool ended;
        public StepTransformTweenTransform(Transform transform, Vector3 position, float duration) 
        {
            this.transform = transform;
            this.position = position;
            this.duration = duration;
        }
        
        public StepTransformTweenTransform(Transform transform, Vector3 position, Vector3 eulerAngles, float duration, Ease ease = Ease.InSine) 
        {
            this.transform = transform;
            this.position = position;
            this.eulerAngles = eulerAngles;
            this.duration = duration;
            this.ease = ease;
        }
        
        public override void Start()
        {
            // Killing every tween on this transform first stops an earlier move or rotate from
            // fighting this one.
            transform.DOKill();
            transform.DOMove(position, duration).SetEase(ease).OnComplete(() => ended=true);
            if (eulerAngles.HasValue) transform.DORotate(eulerAngles.Value, duration).SetEase(ease);
        }

        /// <summary>
        /// Only the move tween sets ended. The rotation shares its duration and ease, so both
        /// finish together.
        /// </summary>
        public override bool Update(float deltaTime) => ended;

        public override void End()
        {
            
        }
    }
}
