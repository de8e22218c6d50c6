/*
 * Shortens a Seeker path: for each node it looks from the path's end back toward that node for the
 * first later node that PathFinding.RaycastLine returns non-null for, then removes every node
 * between the two from vectorPath and path together.
 */
using Pathfinding;
using UnityEngine;

namespace ZenveVik.PathFinding
{
	[System.Serializable]
	[RequireComponent(typeof(Seeker))]
	public class FastDestinationModifier : MonoModifier
	{
		public override int Order => 15;

		public override void Apply(Path p)
		{
			if (p == null || p.vectorPath == null || p.vectorPath.Count <= 2)
				return;

			for (int i = 0; i < p.vectorPath.Count - 1; i++)
			{
				var from = new NNInfo(new NNInfoInternal(p.path[i]));

				for (int j = p.vectorPath.Count - 1; j > i + 1; j--)
				{
					var to = new NNInfo(new NNInfoInternal(p.path[j]));

					var raycast = PathFinding.RaycastLine(to, from);

					if (raycast == null)
						continue;

					// Example: with 6 points, i = 0 and a hit at j = 5 give start 1 and count 4,
					// leaving only the two end points.
					var start = i + 1;
					var count = j - i - 1;

					p.vectorPath.RemoveRange(start, count);
					p.path.RemoveRange(start, count);

					break;


				}
			}
		}
	}
}
