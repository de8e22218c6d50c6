/*
 * Rotates a node's pivot to given world euler angles. It snaps when the speed is zero or less;
 * otherwise it runs a speed-based DORotate, and the step waits for that tween to finish.
 */
using DG.Tweening;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using Mechanicus.Config;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepINodeRotate : StepItem<INode>
	{
		private Vector3		eulerAngles;
		private float		degreesPerSeconds = -1;
		Ease				easing;
		RotateMode			rotateMode;
		private bool		isCompleted;

		public StepINodeRotate(INode node, Vector3 eulerAngles, float degreesPerSeconds = 1, Ease easing = Ease.InSine, RotateMode rotateMode = RotateMode.Fast) :
			base(node)
		{
			this.eulerAngles        = eulerAngles;
			this.degreesPerSeconds  = degreesPerSeconds;
			this.easing             = easing;
			this.rotateMode         = rotateMode;
		}

		public override void Start()
		{
			// A node without a pivot is treated as already rotated.
			if (this.item.GetPivot() == null)
			{
				isCompleted = true;
				return;
			}

			if (this.degreesPerSeconds <= 0)
			{
				// The snap path applies the angles directly as the pivot's rotation.
				this.item.GetPivot().transform.eulerAngles = eulerAngles;
				isCompleted = true;

				return;
			}

			// Killing the look-at id first stops any running look-at tween on the same node, so
			// the two tweens do not both drive the pivot. That look-at step still completes
			// through its OnKill.
			string idTween = $"{ this.item.Get().GetHashCode() }-{ TweenConfig.ID.TWEEN_LOOK_AT }";
			DOTween.Kill(idTween);
			this.item.GetPivot().transform.DORotate(eulerAngles, degreesPerSeconds, rotateMode)
				.SetSpeedBased()
				.SetEase(this.easing)
				.OnComplete(() =>
				{
					isCompleted = true;
				});
		}

		public override bool Update(float deltaTime)
		{
			return (isCompleted);
		}

		public override void End()
		{
		}
	}
}
