using System;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.PathFinding;
using ZenveVik.Utils.BFS;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
	/// <summary>
	/// Grid helpers for nodes that span one or more cells.
	/// </summary>
	public static class INodeExtension
	{
		/// <summary>
		/// Returns all the nodes in the outline (or the ring) of a node, or of the given radius.
		/// Notice that no walls affect those nodes, that's only the outline of the blast of an effect
		/// </summary>
		/// <param name="node"></param>
		/// <param name="rawNodes"></param>
		/// <param name="origin"></param>
		/// <returns></returns>
		public static HashSet<GridNode> GetOutlineGridNodes(this INode node, bool rawNodes = false, GridNode origin = null)
		{
			HashSet<GridNode> gridNodes = new HashSet<GridNode>();
			
			// A null node gives an empty set rather than throwing.
			if (node == null)
			{
				return gridNodes;
			}
			
			if (origin == null)
			{
				origin = node.GridNode;
			}
			
			foreach (GridNode gridNode in node.GetGridNodes(origin))
			{
				// Raw mode takes the direct neighbours in every square grid direction, ignoring
				// BFS connections and walls.
				if (rawNodes)
				{
					HashSet<GridNode> surroundingNodes = new HashSet<GridNode>();
					foreach (IGridNodeDirection gridNodeDirection in GridConfigSquare.directions)
					{
						GridNode direction = gridNode.GetRawNode(gridNodeDirection);
						if (direction != null)
						{
							surroundingNodes.Add(direction);
						}
					}

					foreach (GridNode surroundingNode in surroundingNodes)
					{
						// Cells the node itself covers are excluded, so only the ring around it
						// remains.
						if (node.GetGridNodes(origin).Contains(surroundingNode))
						{
							continue;
						}

						gridNodes.Add(surroundingNode);
					}
				}
				else
				{
					// Otherwise neighbours come from the BFS connections, so only linked cells
					// enter the outline.
					foreach (GridNode gridNodeConnected in ((IBFSNode<GridNode>)gridNode).GetBFSConnectedNodes())
					{
						if (node.GetGridNodes(origin).Contains(gridNodeConnected))
						{
							continue;
						}
                    
						gridNodes.Add(gridNodeConnected);
					}
				}
			}

			return gridNodes;
		}
	}
}
