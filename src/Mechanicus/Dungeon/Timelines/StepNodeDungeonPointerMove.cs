using System.Collections.Generic;
using DG.Tweening;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
	/// <summary>
	/// Walks a dungeon pointer along the path at a constant speed and completes when the path
	/// tween ends.
	/// </summary>
	public class StepNodeDungeonPointerMove : StepItem<NodeDungeonPointer>
	{
		private const float SPEED = 2f;

		private readonly List<Vector3> path;
		private bool moveInProgress;

		public StepNodeDungeonPointerMove(NodeDungeonPointer node, List<Vector3> path) :
			base(node)
		{
			this.path = path;
		}

		public override void Start()
		{
			// An empty or null path completes at once without tweening.
			if (path == null || path.Count <= 0)
			{
				return;
			}

			// The length counts from the current position to the first point, then along each leg.
			float distance = Vector3.Distance(item.transform.position, path[0]);
			for (int i = 0; i < path.Count - 1; i++)
			{
				distance += Vector3.Distance(path[i], path[i + 1]);
			}

			moveInProgress = true;
			item.transform.DOPath(path.ToArray(), distance / SPEED, PathType.Linear, PathMode.Full3D)
				.SetEase(Ease.Linear)
				.OnComplete(EndMove);
		}

		private void EndMove()
		{
			moveInProgress = false;
		}

		public override bool Update(float deltaTime)
		{
			return !moveInProgress;
		}

		public override void End()
		{
		}
	}
}
