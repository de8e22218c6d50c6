/*
 * Each time it is enabled, moves source along the waypoints with a linear, speed-based DOTween
 * path. Two inspector readouts show the path length and expected travel time. Both sum
 * straight-line distances between consecutive points, matching the linear path.
 */
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using Sirenix.OdinInspector;
using UnityEngine;

public class TimelinePathObject : MonoBehaviour
{
	[SerializeField]
	private Transform source;

	[SerializeField]
	private List<Transform> path;

	[SerializeField]
	private float speed;

	[SerializeField]
	private Ease easing;

	[ShowInInspector]
	private string Distance
	{
		get
		{
			if (path == null || path.Count == 0)
			{
				return "Distance: 0";
			}

			float distance = 0;
			// Starting at 1 pairs each point with the previous one; a single point gives 0.
			for (int i = 1; i < path.Count; i++)
			{
				distance += Vector3.Distance(path[i - 1].position, path[i].position);
			}

			return "Distance: " + distance;
		}
	}
	
	[ShowInInspector]
	private string TotalDuration
	{
		get
		{
			if (path == null || path.Count == 0)
			{
				return "Total duration: 0s";
			}

			if (speed <= 0)
			{
				return "Total duration: 0s";
			}

			float distance = 0;
			for (int i = 1; i < path.Count; i++)
			{
				distance += Vector3.Distance(path[i - 1].position, path[i].position);
			}

			// For example, 12 units at speed 4 reads 3s.
			return "Total duration: " + (distance / speed) + "s";
		}
	}
	
	private void OnEnable()
	{
		if (source == null || path == null)
		{
			return;
		}

		// Zero or negative speed skips the tween, matching the 0s readout.
		if (speed <= 0)
		{
			return;
		}
		
		// SetSpeedBased makes the second argument units per second rather than a duration.
		source.DOPath(path.Select(t => t.position).ToArray(), speed, PathType.Linear, PathMode.Full3D, 10).SetSpeedBased().SetEase(easing);
	}
}
