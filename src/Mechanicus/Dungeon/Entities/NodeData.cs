using System;
using System.Collections.Generic;

using ZenveVik.Engine3D;
using ZenveVik.Interfaces.Triggers;
using ZenveVik.PathFinding;
using ZenveVik.Utils.BFS;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Saves;

using Sirenix.OdinInspector;

using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
	/// <summary>
	/// Saved state of a Node: position, rotation and the root grid cell its footprint starts from.
	/// </summary>
	[Serializable]
	public  class NodeData : ISavedInjectable
	{
		private Node node;

		[SerializeField]
		[ShowInInspector]
		private Vector3 position;

		[ShowInInspector]
		private GridNode rootGridNode;

		public Vector3 localEulerRotation;

		[ShowInInspector]
		private string GetGraphName
		{
			get
			{
				if (rootGridNode != null && rootGridNode.GetGrid() != null && rootGridNode.GetGrid().Graph != null)
				{
					return rootGridNode.GetGrid().Graph.name;
				}

				return String.Empty;
			}
		}

		void ISavedInjectable.Inject(ISavedInjectable oldObj, ISavedInjectable newObj)
		{
			NodeData nodeData = oldObj as NodeData;
			if (nodeData == null)
			{
				return;
			}

			NodeData newNodeData = newObj as NodeData;
			if (newNodeData == null)
			{
				return;
			}

			// Runtime links are carried over from the old instance, since the node and grid cell
			// are not taken from saved data.
			newNodeData.node              = nodeData.node;
			newNodeData.rootGridNode      = nodeData.rootGridNode;
		}

		public void Initialize(Node node)
		{
			this.node = node;
		}

		public GridNode GetGridNode()
		{
			return rootGridNode;
		}

		public void SetGridNode(GridNode value)
		{
			rootGridNode = value;
		}

		public Vector3 GetPosition()
		{
			return position;
		}

		public void SetPosition(Vector3 value)
		{
			position = value;
		}

		/// <summary>
		/// Returns all the gridnodes where this node reference stands.
		/// It can be used to get the nodes any structure has in some grids, like the 3x3, or 5x5...
		/// </summary>
		/// <returns></returns>
		public IEnumerable<GridNode> GetGridNodes()
		{
			return GetGridNodes(rootGridNode);
		}

		/// <summary>
		/// Returns all the gridnodes where this node reference stands using the given baseGridNode as the bottom left.
		/// </summary>
		/// <returns></returns>
		public IEnumerable<GridNode> GetGridNodes(GridNode baseGridNode)
		{
			// Requires Initialize to have set node; otherwise node.size throws.
			if (node.size == 1)
			{
				yield return baseGridNode;
			}
			else
			{
				// Walks size by size cells from the base as bottom left, for example size 2 gives
				// four cells; GetNode may return null outside the grid.
				for (int x = 0; x < node.size; x++)
				{
					for (int z = 0; z < node.size; z++)
					{
						GridNode gridNode = baseGridNode.GetGrid().GetNode(baseGridNode.x + x, baseGridNode.z + z);
						yield return gridNode;
					}
				}
			}
		}
	}
}
