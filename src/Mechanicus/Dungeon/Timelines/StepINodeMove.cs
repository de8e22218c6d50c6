/*
 * Moves a node's root transform along a list of points at a fixed speed, using a linear DOTween
 * path, and can turn its pivot to face the current point. Waypoint callbacks advance the index
 * that UpdateRotation reads. The step finishes when the tween completes or, after SetEndInAdvance,
 * a set time before that.
 */
using System.Collections.Generic;
using UnityEngine;
using Mechanicus.Dungeon.Entities;
using DG.Tweening;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepINodeMove : StepItem<INode>
	{
		private readonly List<Vector3>	path;
		private readonly float			speed;
		private readonly bool			lookAt;
		private bool					moveInProgress = false;
		private int						index;
		private Vector3					lookAtPosition;
		private float					duration;
		private float					endInAdvance;
		private float					elapsedTime;

		public StepINodeMove(INode node, List<Vector3> path, float speed, bool lookAt = true, float lookAtSpeed = 6f) :
			base(node)
		{
			this.path = path;
			this.speed = speed;
			this.lookAt = lookAt;
			this.index = 0;
		}

		/// <summary>
		/// Seconds before the end of the path at which Update already reports done; the tween
		/// itself keeps running.
		/// </summary>
		public StepINodeMove SetEndInAdvance(float value)
		{
			this.endInAdvance = value;

			return (this);
		}

		public override void Start()
		{
			// A null or empty path ends the move without a tween, so Update returns true on its
			// first call.
			if (path == null || path.Count <= 0)
			{
				EndMove();
				return;
			}

			// Length runs from the current position to the first point, then along each segment.
			// From (0,0,0) through (3,0,0) to (3,0,4) that is 3 + 4 = 7, and speed 2 gives a
			// duration of 3.5.
			float length = Vector3.Distance(item.Get().transform.position, path[0]);
			for (int i = 0; i < path.Count - 1; ++i)
			{
				length += Vector3.Distance(path[i], path[i + 1]);
			}

			moveInProgress = true;
			duration = length / speed;
			item.Get().transform.DOPath(path.ToArray(), duration, PathType.Linear, PathMode.Full3D, 10)
				.SetEase(Ease.Linear)
				.OnWaypointChange(OnWaypointChange)
				.OnUpdate(UpdateRotation)
				.OnComplete(EndMove);

			// Faces the pivot toward the first point before the tween's first update.
			UpdateRotation();
		}

		private void OnWaypointChange(int waypointIndex)
		{
			// The index stops at path.Count, which UpdateRotation treats as out of range, so
			// turning stops there.
			if (index >= path.Count)
			{
				return;
			}

			index++;
		}

		private void UpdateRotation()
		{
			if (lookAt == false) 
			{
				return;
			}
			
			if (index < 0 || index >= path.Count) 
			{
				return;
			}
			
			// The pivot offset added here is subtracted again below, so the facing direction is
			// from the root to the point, flattened by the next line.
			lookAtPosition = path[index] + item.GetPivot().transform.position - item.Get().transform.position;
			lookAtPosition.y = item.GetPivot().transform.position.y;
						
			Quaternion rotation	= Quaternion.LookRotation(lookAtPosition - item.GetPivot().transform.position);
			item.GetPivot().transform.rotation = rotation;
		}

		private void EndMove()
		{
			moveInProgress = false;
		}

		public override bool Update(float deltaTime)
		{
			if (endInAdvance > 0)
			{
				elapsedTime += deltaTime;
				// With endInAdvance 0.5 and duration 3.5, the step reports done after 3.0 seconds
				// of accumulated update time.
				if (elapsedTime >= duration - endInAdvance)
				{
					return (true);
				}
			}

			return (moveInProgress == false);
		}

		public override void End()
		{
		}
	}
}
