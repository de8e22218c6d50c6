/*
 * Starts a DOTween scale of the object toward the target scale over the duration with the given
 * ease. It completes on the first Update, so later steps run while the scaling continues.
 */
using DG.Tweening;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepGameObjectScale : StepGameObject
    {
        private readonly Vector3 scale;
        private readonly float duration;
        private readonly Ease ease;

        public StepGameObjectScale(GameObject gameObject, Vector3 scale, float duration, Ease ease = Ease.Linear) : base(gameObject)
        {
            this.scale = scale;
            this.duration = duration;
            this.ease = ease;
        }

        public override void Start()
        {
            gameObject.transform.DOScale(scale, duration).SetEase(ease);
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }

        public override void End()
        {
        }
    }
}
