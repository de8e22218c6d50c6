/*
 * Rotates the item to the given Euler angles, either instantly or with a DOTween rotation at a set
 * angular speed, and holds the timeline until the rotation is done. Completion is a flag that
 * Update returns each frame. Start sets it for the instant and missing-item cases; otherwise the
 * tween's OnComplete sets it.
 */
using UnityEngine;
using DG.Tweening;
using Mechanicus.Config;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepGameObjectRotate : StepItem<GameObject>
    {
        private Vector3 eulerAngles;
        private float degreesPerSeconds = -1;
        private Ease easing;
        private RotateMode rotateMode;

        private bool isCompleted = false;
        private bool isLocal = false;

        public StepGameObjectRotate(GameObject gameObject, Vector3 eulerAngles, float degreesPerSeconds = 1, Ease easing = Ease.InSine, RotateMode rotateMode = RotateMode.Fast) : base(gameObject)
        {
            this.eulerAngles = eulerAngles;
            this.degreesPerSeconds = degreesPerSeconds;
            this.easing = easing;
            this.rotateMode = rotateMode;
        }

        public StepGameObjectRotate SetLocal(bool value)
        {
            isLocal = value;
            return this;
        }

        public override void Start()
        {
            // A missing item completes the step at once instead of throwing.
            if (item == null)
            {
                isCompleted = true;
                return;
            }

            // A speed of zero or less snaps straight to the angles, local or world as SetLocal
            // chose, and completes immediately.
            if (degreesPerSeconds <= 0)
            {
                if (isLocal)
                {
                    item.transform.localEulerAngles = eulerAngles;
                }
                else
                {
                    item.transform.eulerAngles = eulerAngles;
                }
                isCompleted = true;
                return;
            }

            var idTween = item.GetHashCode() + "-" + TweenConfig.ID.TWEEN_LOOK_AT;
            DOTween.Kill(idTween);
            if (isLocal)
            {
                // SetSpeedBased makes DOTween read the duration argument as degrees per second: a
                // 90-degree turn at 45 gives a two-second tween, shaped by the ease.
                item.transform.DOLocalRotate(eulerAngles, degreesPerSeconds, rotateMode).SetSpeedBased(true).SetEase(easing).OnComplete(() => { isCompleted = true; });
            }
            else
            {
                item.transform.DORotate(eulerAngles, degreesPerSeconds, rotateMode).SetSpeedBased(true).SetEase(easing).OnComplete(() => { isCompleted = true; });
            }
        }

        public override bool Update(float deltaTime)
        {
            return isCompleted;
        }

        public override void End()
        {
        }
    }
}
