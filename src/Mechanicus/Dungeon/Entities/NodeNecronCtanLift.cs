/*
 * Raises or lowers a lift and switches its up to three steps on or off. Activate moves the lift to
 * Y 0, either at once or with a linear, speed-based tween at SPEED, and then activates each
 * assigned step; Deactivate can snap the lift back to baseYPosition and asks each step to stop.
 * Because isActive is nullable, the first call to either method always runs.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
	public sealed class NodeNecronCtanLift : MonoBehaviour
	{
		public const float SPEED = 30;

		bool? isActive;
		[UnityEngine.SerializeField]
		float baseYPosition;
		[UnityEngine.SerializeField]
		NodeNecronCtanLiftStep step1;
		[UnityEngine.SerializeField]
		NodeNecronCtanLiftStep step2;
		[UnityEngine.SerializeField]
		NodeNecronCtanLiftStep step3;

		public void Activate(bool instant)
		{
			if (this.isActive == true)
				return;

			this.isActive = true;

			if (instant)
			{
				// Instant activation sets the whole position to the origin, while the tween
				// changes only Y.
				this.transform.position = UnityEngine.Vector3.zero;
				foreach (NodeNecronCtanLiftStep step in this.GetSteps())
					step.Activate();
			}
			else
			{
				//animation


				this.transform.DOMoveY(0, SPEED).SetSpeedBased(true).SetEase(Ease.Linear).OnComplete(()=>
					{
						foreach (NodeNecronCtanLiftStep step in this.GetSteps())
							step.Activate();
					});
			}
		}

		public void Deactivate(bool instant)
		{
			if (this.isActive == false)
				return;

			this.isActive = false;

			// Without instant, the position is left where it is, but the steps are still told to
			// stop.
			if (instant)
				this.transform.position = UnityEngine.Vector3.up * this.baseYPosition;

			foreach (NodeNecronCtanLiftStep step in this.GetSteps())
				step.Deactivate();
		}

		private IEnumerable<NodeNecronCtanLiftStep> GetSteps()
		{
			if (this.step1 != null)
				yield return this.step1;

			if (this.step2 != null)
				yield return this.step2;

			if (this.step3 != null)
				yield return this.step3;
		}
	}
}
