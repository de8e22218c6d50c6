/*
 * Placement checks for nodes on the pathfinding grid. IsAvailable tests whether a node is in
 * Nodes.GetAll. CanGoOnGridNode gets the grid nodes a node would cover at a destination and
 * rejects the move in three cases: any of them is null, any is unwalkable under a barrier or
 * barrier wall, or a node larger than one cell only partly overlaps a flying platform.
 */
using System.Collections.Generic;
using System.Linq;
using ZenveVik.PathFinding;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Helpers
{
	public static class SearchNodeConstraints
	{
		public static bool IsAvailable(Node node)
		{
			return Nodes.GetAll().Contains(node);
		}

		public static bool CanGoOnGridNode(this INode node, GridNode destination)
		{
			// The HashSet drops duplicate grid nodes. A single null entry fails the whole move.
			var nodes = new HashSet<GridNode>(node.GetGridNodes(destination));

			foreach (var gridNodeTest in nodes)
			{
				if (gridNodeTest == null)
				{
					return false;
				}
			}

			foreach (var gridNodeTest in nodes)
			{
				foreach (var nodeBarrier in SearchNodeBarrierFactory.GetAll())
				{
					if (nodeBarrier.data.GetUnwalkableNodes().Contains(gridNodeTest))
					{
						return false;
					}
				}
				foreach (var nodeBarrierWall in SearchNodeBarrierWallFactory.GetAll())
				{
					if (nodeBarrierWall.data.GetUnwalkableNodes().Contains(gridNodeTest))
					{
						return false;
					}
				}
			}

			// A node of size 1 or less skips the platform check, because one cell cannot be half
			// on a platform.
			if (node.GetSize() <= 1) return true;

			// Only the first flying platform that shares a cell with the footprint is judged; the
			// break below ends the loop after it.
			foreach (var flyingPlatform in SearchFlyingPlatformFactory.GetAll())
			{
				IPlatform platform = flyingPlatform;
				var contain = false;
				foreach (var gridNode in platform.GetGridNodes())
				{
					if (!nodes.Contains(gridNode)) continue;
					contain = true;
				}

				if (!contain) continue;

				var isOnPlatform = true;
				foreach (var gridNode in nodes)
				{
					if (!platform.GetGridNodes().Contains(gridNode))
					{
						isOnPlatform = false;
						break;
					}
				}

				// Partly overlapping a platform fails and lying fully inside it passes. For
				// example, a size-2 node with one cell on the platform and one off it fails.
				if (!isOnPlatform) return false;
				break;
			}
			return true;
		}
	}
}
