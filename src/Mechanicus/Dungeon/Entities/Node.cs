/*
 * A dungeon object placed on the grid, which hands most of its INode and room-item work to a
 * NodeData instance holding its position and root grid cell. Prepare caches components, copies the
 * transform position into that data, registers the node in the Search collections and hooks the
 * renderer's animator events. Activate then finds the root cell on the 1x1 grid at that position,
 * and Deactivate clears it. Named events arrive through TriggerEvent and are read once by
 * CheckTriggerEvent. Destroying the object runs Despawn, which removes the Search entries and the
 * event hooks.
 */
using System;

using System.Collections.Generic;

using ZenveVik.Engine3D;
using ZenveVik.PathFinding;

using ZenveVik.Interfaces.Triggers;

using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Saves;

using Sirenix.OdinInspector;



using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
	[RequireComponent(typeof(NodeRenderer3D))]
	public sealed class Node : MonoBehaviour, INode, IPreparable, IInitializable, IGroupRoomItemSearchable, IRoomItem
	{
		private NodeHUD hud;
		[HideInInspector]
		public NodeHUD Hud
		{
			get => hud; 
			set => hud = value;
		}
		
		[BoxGroup("Data", true, false, 0)]
		[HideLabel]
		[DisableInEditorMode]
		[DisableInPlayMode]
		public NodeData data = new NodeData();

		[HideInInspector] public NodeRenderer3D nodeRenderer;

		private UniqueId uniqueId;

		
		public int size = 1;

		public Transform pivot;

		/// <summary>
		/// Each flag is true when its event has fired and CheckTriggerEvent has not read it yet;
		/// CleanTriggerEvents wipes them all.
		/// </summary>
		[ShowInInspector]
		private Dictionary<string, bool> triggeredEvents = new Dictionary<string, bool>();
		public event Action<string> OnEventTriggered;

		[NonSerialized]
		public Mechanicus.Dungeon.Vfxs.VFX vfxDestroyObjective;

		[HideInInspector]
		public UniqueId UniqueId
		{
			get
			{
				// The component is fetched on first access and cached after that.
				if (uniqueId == null)
				{
					uniqueId = this.GetComponent<UniqueId>();
				}

				return uniqueId;
			}
		}

		void Awake()
		{
			nodeRenderer = GetComponent<NodeRenderer3D>();
			hud          = GetComponent<NodeHUD>();
		}

		public void TriggerEvent(string eventName)
		{
			if (!triggeredEvents.ContainsKey(eventName))
			{
				triggeredEvents.Add(eventName, true);
			}

			triggeredEvents[eventName] = true;

			this.OnEventTriggered?.Invoke(eventName);
		}

		/// <summary>
		/// The check reads the flag once. After TriggerEvent("hit"), the first
		/// CheckTriggerEvent("hit") returns true and resets the flag, so a second call returns
		/// false. A name that was never triggered returns false and is not added.
		/// </summary>
		public bool CheckTriggerEvent(string eventName)
		{
			if (!triggeredEvents.TryGetValue(eventName, out bool triggered))
			{
				return false;
			}

			triggeredEvents[eventName] = false;
			return triggered;
		}

		public void CleanTriggerEvents()
		{
			triggeredEvents.Clear();
		}

		/// <summary>
		/// The interactive component on this node, or null when it has none.
		/// </summary>
		public INodeInteractive GetInteractive()
		{
			return GetComponent<INodeInteractive>();
		}

		public Vector3 GetCenterOffset()
		{
			INode node = this;
			// This shifts from the bottom-left cell to the centre of the footprint: size 3 gives
			// (1, 0, 1), and size 1 gives zero.
			Vector3 offset = new Vector3(0.5f * (node.GetSize()-1), 0, 0.5f * (node.GetSize()-1));
			return offset;
		}

		
		public void RefreshNodeRenderer()
		{
			var nodesRendererModel = nodeRenderer.Gets<NodeRenderer3DModel>();
			if (nodesRendererModel != null)
			{
				foreach (var model in nodesRendererModel)
				{
					// Each model's animator events are forwarded into TriggerEvent; Despawn
					// removes the same handlers.
					model.OnAnimatorEvent += TriggerEvent;
				}
			}
		}

		void IPreparable.Prepare()
		{
			Hud = GetComponent<NodeHUD>();
			
			nodeRenderer         = GetComponent<NodeRenderer3D>();

			if (pivot == null)
			{
				pivot = transform;
			}

			// Activate later looks up the grid cell from this stored position.
			this.Position = this.transform.position;

			(this as INode).RefreshSearch();
			
			this.RefreshNodeRenderer();
		}

		void OnDestroy()
		{
			(this as INode).Despawn();
		}

		void IInitializable.Initialize()
		{
			// This binds data to this node, which must happen before footprint queries because
			// NodeData.GetGridNodes reads the node's size.
			data.Initialize(this);
		}

		void IRoomItem.BeforeActivate()
		{

		}

		void IRoomItem.Activate()
		{
			INode node = this;
			// The root cell comes from the stored Position, not from the current transform.
			node.GridNode = BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_1x1).GetNode(this.Position);
		}

		void IRoomItem.Deactivate()
		{
			INode node = this;
			node.GridNode = null;
		}

		Node INode.Get()
		{
			return this;
		}

		object INode.Data
		{
			get => data;
			// Any value that is not a NodeData sets data to null.
			set => data = value as NodeData;
		}

		Transform INode.GetPivot()
		{
			return pivot;
		}

		GridNode INode.GridNode
		{
			get => data.GetGridNode();
			set => data.SetGridNode(value);
		}

		IEnumerable<GridNode> INode.GetGridNodes()
		{
			return data.GetGridNodes();
		}

		IEnumerable<GridNode> INode.GetGridNodes(GridNode gridNode)
		{
			return data.GetGridNodes(gridNode);
		}
        
		public Vector3 Position
		{
			get => data.GetPosition();
			set => data.SetPosition(value);
		}

		int INode.GetSize()
		{
			return this.size;
		}

		NodeRenderer3D INode.GetNodeRenderer()
		{
			return nodeRenderer;
		}

		void INode.RefreshSearch()
		{
			Search.IRoomItems.Add(this);
			Search.Nodes.Add(this);
		}

		void INode.Despawn()
		{
			Search.IRoomItems.Remove(this);
			Search.Nodes.Remove(this);
			
			if (nodeRenderer == null)
			{
				return;
			}

			var nodesRendererModel = nodeRenderer.Gets<NodeRenderer3DModel>();
			if (nodesRendererModel != null)
			{
				foreach (var model in nodesRendererModel)
				{
					model.OnAnimatorEvent -= TriggerEvent;
				}
			}
		}

		Transform INode.GetPoint(string name)
		{
			// The name is ignored, so every point resolves to this object's transform.
			return this.transform;
		}

		Vector3 INode.GetCenterPosition()
		{
			return this.Position + GetCenterOffset();
		}
	}
}
