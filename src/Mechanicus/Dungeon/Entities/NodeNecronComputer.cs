/*
 * Defines a grid-node component for a necron computer, together with its saved data class. Setup
 * fills the data from an entity. Prepare caches the Node and the child model, and Initialize
 * either removes a node that was never set up or registers it in the skillable and saveable search
 * lists before binding the data. Most INode members forward to the shared Node and its NodeData.
 * Saving goes through GetData and Inject, which pair index 0 with the computer data and index 1
 * with the NodeData. OnDestroy undoes the registration.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using ZenveVik.Interfaces.Triggers;
using ZenveVik.PathFinding;
using ZenveVik.Engine3D;
using Mechanicus.Dungeon.Blackbox.Tasks;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Entities
{
	[Serializable]
	public class NodeNecronComputerData : ISavedInjectable
	{
		NodeNecronComputer node;

		public bool isAwake = false;
		public AWAKE_LEVEL awakeLevel;

		public SkillContainer skills;

		public EquipmentContainer equipments;

		public AttributeModifierContainer attributes;

		public BuffContainer buffs;

		public bool isSetuped;

		public NodeNecronComputerData()
		{
		}

		/// <summary>
		/// Runs entity.Setup before awakeLevel is read from it, then replaces any earlier
		/// containers with empty ones. isSetuped is set last, and it is the flag Initialize checks
		/// to keep or remove the node.
		/// </summary>
		public void Setup(Mechanicus.Data.Entities.NecronComputer entity)
		{
			entity.Setup();
			this.attributes   = new AttributeModifierContainer();
			this.equipments   = new EquipmentContainer();
			this.skills       = new SkillContainer();
			this.awakeLevel  = entity.awakeLevel;
			this.isSetuped        = true;
		}

		public void Init(NodeNecronComputer node)
		{
			this.node = node;
			this.attributes.CacheData();
			List<IEquipment> equipments = this.equipments.Gets();
			for (int i = 0; i < equipments.Count; ++i)
			{
				equipments[i].Initialize(node);
			}
		}

		/// <summary>
		/// ISaveable.Inject calls this as data.Inject(this.data, data), so this is newData. Copying
		/// node first therefore makes this.node the live node that every equipment and skill Load
		/// call receives.
		/// </summary>
		void ISavedInjectable.Inject(ISavedInjectable oldObj, ISavedInjectable newObj)
		{
			NodeNecronComputerData oldData = oldObj as NodeNecronComputerData;
			if (oldData == null) { return; }

			NodeNecronComputerData newData = newObj as NodeNecronComputerData;
			if (newData == null) { return; }

			newData.node = oldData.node;
			List<IEquipment> equipments = this.equipments.Gets();
			for (int i = 0; i < equipments.Count; ++i)
			{
				equipments[i].Load(this.node);
			}
			foreach (ISkill skill in this.skills.GetAllSkills())
			{
				skill.Load(skill.GetEquipment(), this.node);
			}
		}
	}

	/// <summary>
	/// RequireComponent keeps a Node on the same object; Prepare fetches it and most INode members
	/// read through it.
	/// </summary>
	[RequireComponent(typeof(Node))]
	public sealed class NodeNecronComputer : MonoBehaviour, INodeSetupable<Mechanicus.Data.Entities.NecronComputer>,
																												 IPreparable,
																	                       IInitializable,
																	                       INodeSkillable,
																	                       INodeBuffable,
																		                     INodeAwakable,
																		                     INodeSaveable,
		                                                                 INodeAttributable,
	                                                                   INodePlayer
	{
		[HideInInspector] public Node Node  { get; private set; }
		[HideInInspector] public NodeRenderer3DModel Model { get; private set; }

		/// <summary>
		/// Chosen in the inspector from player assets. GetNodePlayer maps it to its runtime
		/// NodePlayer through DungeonManager.
		/// </summary>
		[SerializeField, AssetList(Path = "/Data/Players")]
		private Player player;
		public Player Player
		{
			get { return this.player; }
		}

		/// <summary>
		/// Replaced as a whole when a save is injected, so code should read it again instead of
		/// holding an old reference.
		/// </summary>
		[BoxGroup("Data"), HideLabel, DisableInPlayMode(), DisableInEditorMode()]
		public NodeNecronComputerData data = new NodeNecronComputerData();

		#region INodeSetupable<NodeNecronComputer>
		void INodeSetupable<Mechanicus.Data.Entities.NecronComputer>.Setup(Mechanicus.Data.Entities.NecronComputer entity)
		{
			this.data.Setup(entity);
		}
		#endregion

		#region IPreparable
		/// <summary>
		/// Must run before Initialize and IsSaveable, which depend on the Node and Model cached
		/// here.
		/// </summary>
		void IPreparable.Prepare()
		{
			this.Node  = this.GetComponent<Node>();
			this.Model = this.GetComponentInChildren<NodeRenderer3DModel>();
		}
		#endregion

		#region IInitializable
		/// <summary>
		/// Removes the node from the same two search lists that RefreshSearch added it to.
		/// </summary>
		void OnDestroy()
		{
			((INode)this).Despawn();
		}

		/// <summary>
		/// A node whose data was never set up is removed together with its model. Otherwise it
		/// registers itself, adds hit points and binds the data, in that order.
		/// </summary>
		void IInitializable.Initialize()
		{
			if (this.data.isSetuped == false)
			{
				NodeUtils.RemoveNode(this.Model.gameObject, this.gameObject, this.transform.parent);
				return;
			}

			((INode)this).RefreshSearch();
			NodeUtils.AddHitPoints(this.Node, this.transform);
			this.data.Init(this);
		}
		#endregion

		#region INodePlayer
		NodePlayer INodePlayer.GetNodePlayer()
		{
			return DungeonManager.GetPlayer(this.player);
		}

		Player INodePlayer.GetPlayer()
		{
			return this.Player;
		}
		#endregion

		#region INode
		Node INode.Get()
		{
			return this.Node;
		}

		object INode.Data
		{
			get { return this.data; }
			set { this.data = value as NodeNecronComputerData; }
		}

		Transform INode.GetPivot()
		{
			return this.Node.pivot;
		}

		Vector3 INode.Position
		{
			get { return this.Node.data.GetPosition(); }
			set { this.Node.data.SetPosition(value); }
		}

		GridNode INode.GridNode
		{
			set { this.Node.data.SetGridNode(value); }
			get { return this.Node.data.GetGridNode(); }
		}

		IEnumerable<GridNode> INode.GetGridNodes()
		{
			return this.Node.data.GetGridNodes();
		}

		IEnumerable<GridNode> INode.GetGridNodes(GridNode gridNode)
		{
			return this.Node.data.GetGridNodes(gridNode);
		}

		int INode.GetSize()
		{
			return this.Node.size;
		}
		
		NodeRenderer3D INode.GetNodeRenderer()
		{
			return this.Node.nodeRenderer;
		}

		void INode.RefreshSearch()
		{
			INodeSkillables.Add(this);
			INodeSaveables.Add(this);
		}

		void INode.Despawn()
		{
			INodeSkillables.Remove(this);
			INodeSaveables.Remove(this);
		}

		Transform INode.GetPoint(string name)
		{
			return this.Node.nodeRenderer.GetPoint(name);
		}

		/// <summary>
		/// The node's position moved by its center offset; this is not the pivot transform.
		/// </summary>
		Vector3 INode.GetCenterPosition()
		{
			return this.Node.Position + this.Node.GetCenterOffset();
		}
		#endregion

		#region INodeAttributable
		AttributeModifierContainer IAttributable.GetAttributes()
		{
			return this.data.attributes;
		}
		#endregion

		#region INodeBuffable
		BuffContainer INodeBuffable.GetBuffs()
		{
			return this.data.buffs;
		}
		#endregion

		#region INodeSkillable
		SkillContainer ISkillable.GetSkills()
		{
			return this.data.skills;
		}

		EquipmentContainer INodeSkillable.GetEquipments()
		{
			return this.data.equipments;
		}

		/// <summary>
		/// Returns the first renderer point named _SEARCH_, or this transform when the renderer has
		/// none.
		/// </summary>
		Transform INodeSkillable.GetDefaultSearchPoint()
		{
			foreach (Transform point in this.Node.nodeRenderer.GetPoints("_SEARCH_"))
			{
				return point;
			}

			return this.transform;
		}

		IEnumerable<Transform> INodeSkillable.GetSearchPoints()
		{
			foreach (Transform point in this.Node.nodeRenderer.GetPoints("_SEARCH_"))
			{
				yield return point;
			}
		}

		bool INodeSkillable.CanDoAction()
		{
			return true;
		}

		bool INodeSkillable.CanUseTacticalPoint()
		{
			return false;
		}
		#endregion

		#region INodeAwakable
		AWAKE_LEVEL INodeAwakable.GetAwakeLevel()
		{
			return this.data.awakeLevel;
		}
		bool INodeAwakable.IsAwake()
		{
			return this.data.isAwake;
		}

		void INodeAwakable.SetAwake(bool value)
		{
			this.data.isAwake = value;
		}

		ITaskINodeAwakable INodeAwakable.GetTaskActivate()
		{
			return null;
		}
		
		ITaskINodeAwakable INodeAwakable.GetTaskDeactivate()
		{
			return null;
		}
		#endregion

		#region INodeSaveable
		/// <summary>
		/// Gives no entity and no save or load tasks; this node's state is exposed for saving
		/// through GetData and Inject below.
		/// </summary>
		Mechanicus.Data.Entities.IEntity INodeSaveable.GetEntity()
		{
			return null;
		}

		ITaskSaveData INodeSaveable.GetSaveTask()
		{
			return null;
		}

		ITaskInjectData INodeSaveable.GetInjectTask()
		{
			return null;
		}

		ITaskLoadData INodeSaveable.GetLoadTask()
		{
			return null;
		}

		ITaskLoadData INodeSaveable.GetLoadTaskPostAScan()
		{
			return null;
		}

		/// <summary>
		/// Yields the computer data first and the shared NodeData second; Inject relies on this
		/// order for its index.
		/// </summary>
		IEnumerable<ISavedInjectable> ISaveable.GetData()
		{
			yield return this.data;
			yield return this.Node.data;
		}

		/// <summary>
		/// The incoming object's Inject is called with the current data as the old object, so it
		/// takes over the live node before the field is replaced.
		/// </summary>
		void ISaveable.Inject(int index, ISavedInjectable data)
		{
			if (index == 0)
			{
				data.Inject(this.data, data);
				this.data = data as NodeNecronComputerData;
			}
			if (index == 1)
			{
				data.Inject(this.Node.data, data);
				this.Node.data = data as NodeData;
			}
		}

		/// <summary>
		/// False until Prepare has found the Node component.
		/// </summary>
		bool ISaveable.IsSaveable()
		{
			return this.Node != null;
		}
		#endregion
	}
}
