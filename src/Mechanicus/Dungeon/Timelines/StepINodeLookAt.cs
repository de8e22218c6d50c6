/*
 * Turns a node's pivot to face a point on the horizontal plane. It either snaps at once or runs a
 * speed-based DOTween, and the step waits until that tween completes or is killed.
 */
using DG.Tweening;
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using Mechanicus.Config;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepINodeLookAt : StepItem<INode>
	{
		private Vector3		lookAt;
		private float		degreesPerSeconds = -1;
		private Ease		easing;
		private bool		isCompleted;
		private bool		isTarget;

		public StepINodeLookAt(INode node, Vector3 lookAt, float degreesPerSeconds = 0, Ease easing = Ease.InSine) :
			base(node)
		{
			this.lookAt             = lookAt;
			this.degreesPerSeconds  = degreesPerSeconds;
			this.easing             = easing;
		}

		public StepINodeLookAt SetIsTarget()
		{
			isTarget = true;

			return (this);
		}

		public override void Start()
		{
			// A necron turret flagged as a target is left unturned, and the step completes at
			// once.
			if (this.item is NodeNecronTurret && isTarget == true)
			{
				isCompleted = true;
				return;
			}
			
			if (this.item.GetPivot() == null)
			{
				isCompleted = true;
				return;
			}

			// Flattening the target's height to the node's own keeps the turn purely around the
			// vertical axis.
			this.lookAt.y = this.item.Get().transform.position.y;
			if (this.degreesPerSeconds <= 0)
			{
				this.item.GetPivot().LookAt(this.lookAt);
				isCompleted = true;
				return;
			}

			// The id is per node, so a new look-at kills any earlier one still running on the same
			// node. Its OnKill then marks that older step complete, so it does not wait forever.
			string idTween = $"{ this.item.Get().GetHashCode() }-{ TweenConfig.ID.TWEEN_LOOK_AT }";
			DOTween.Kill(idTween);
			this.item.GetPivot().transform.DOLookAt(this.lookAt, this.degreesPerSeconds)
				.SetSpeedBased()
				.SetEase(this.easing)
				.SetId(idTween)
				.OnComplete(() =>
				{
					isCompleted = true;
				})
				.OnKill(() =>
				{
					isCompleted = true;
				});
		}

		public override bool Update(float deltaTime)
		{
			return (this.isCompleted);
		}

		public override void End()
		{
		}
	}
}
