/*
 * Drops intermediate nodes with the path reversed: from each node it counts the run of following
 * nodes that PathFinding.RaycastLine accepts, keeps only the last of that run, and then restores
 * the original order.
 */
using Pathfinding;
using UnityEngine;

namespace ZenveVik.PathFinding
{
	[System.Serializable]
	[RequireComponent(typeof(Seeker))]
	public class SimplifierModifier : MonoModifier
	{
		/// <summary>
		/// Order 1 is below the 15 used by FastDestinationModifier, so the Seeker applies this
		/// modifier earlier.
		/// </summary>
		public override int Order => 1;

		public override void Apply(Path p)
		{
			if (p == null || p.vectorPath == null || p.vectorPath.Count <= 2)
				return;

			var first = p.vectorPath[0];
			if (first.x > -64.2f && first.x < -64f && first.z > 49.2f && first.z < 49.4f)
			{
				Debug.Log("Simplifier: Points " + p.vectorPath.Count);
				foreach (var vec in p.vectorPath) {
					Debug.Log(vec);
				}
			}
			

			// Both lists are reversed together so their indices stay aligned; first still holds
			// the original start point for the logging checks.
			p.vectorPath.Reverse();
			p.path.Reverse();

			for (int i = 0; i < p.vectorPath.Count - 2; i++)
			{
				var from = new NNInfo(new NNInfoInternal(p.path[i]));
				var n = 0;

				for (int j = i + 1; j < p.vectorPath.Count - 1; j++)
				{
					var to = new NNInfo(new NNInfoInternal(p.path[j]));

					var raycast = PathFinding.RaycastLine(to, from);
					if (first.x > -64.2f && first.x < -64f && first.z > 49.2f && first.z < 49.4f)
					{
						Debug.Log("Simplifier: RaycastLine " + to.position + " " + from.position + " " + raycast);
					}
					if (raycast == null)
						break;
					n++;
				}

				if (n > 0)
				{
					// With n accepted nodes at i+1..i+n, removing n - 1 from i+1 keeps node i+n
					// next to i; for example, n = 3 drops i+1 and i+2.
					p.vectorPath.RemoveRange(i + 1, n - 1);
					p.path.RemoveRange(i + 1, n - 1);
				}
			}

			p.vectorPath.Reverse();
			p.path.Reverse();
			if (first.x > -64.2f && first.x < -64f && first.z > 49.2f && first.z < 49.4f)
			{
				Debug.Log("Simplifier: Points " + p.vectorPath.Count);
				foreach (var vec in p.vectorPath)
				{
					Debug.Log(vec);
				}
			}
		}
	}
}
