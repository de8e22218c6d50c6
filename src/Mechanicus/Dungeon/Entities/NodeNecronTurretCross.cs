/*
 * Binds a cross-shaped turret to its dungeon grid Node and exposes it through the game's node
 * interfaces. Nearly every interface member forwards to the Node component or to the serializable
 * data object. The expected order is Setup, then Prepare, then Initialize. Setup copies the
 * entity's values into data. Prepare caches the Node, the model and the servoskull points from the
 * hierarchy. Initialize removes the object if Setup never ran; otherwise it registers the turret
 * in the Search lists and calls data.Init. Destroying the object undoes those registrations, and
 * saving hands out data and Node.data as indices 0 and 1, which Inject matches by the same
 * indices.
 */
using UnityEngine;
using Sirenix.OdinInspector;
using ZenveVik.Engine3D;
using System.Collections.Generic;
using System.Linq;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Data.Entities;
using ZenveVik.PathFinding;
using ZenveVik.Interfaces.Triggers;
using Mechanicus.Dungeon.Data.Equipments;
using System;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data;
using Mechanicus.Saves;
using Mechanicus.Dungeon.Config;

namespace Mechanicus.Dungeon.Entities
{
	/// <summary>
	/// Almost every interface member is an explicit implementation, so callers reach it only
	/// through the interface type. The public surface is Node, Model, Faction, Player, the weapon
	/// objects, data and the room auto-execute members.
	/// </summary>
	public sealed class NodeNecronTurretCross : SerializedMonoBehaviour, INodeSetupable<NecronTurretCross>, IPreparable, IInitializable, INodeDestroyable, INodeAwakable, INodeInteractive, INodeBuffable, INodeSkillable, INodeServoskullFollowable, INodeSaveable, INodeNoospherable
	{
		[HideInInspector] public Node Node { get; private set; }
		[HideInInspector] public NodeNecronTurretCrossModel Model { get; private set; }
		/// <summary>
		/// Faction is read through the serialized player asset, so it depends on a Player being
		/// assigned in the inspector.
		/// </summary>
		public Faction Faction => Player.Faction;
		public Player Player => player;
		[SerializeField, AssetList(Path = "/Data/Players")] private Player player = null;
		private NodeServoskullPoints servoskullPoints;

		/// <summary>
		/// The model's RefreshWeapons shows or hides each of these four objects from the matching
		/// flag in data.
		/// </summary>
		public GameObject weaponTop;
		public GameObject weaponRight;
		public GameObject weaponBottom;
		public GameObject weaponLeft;

		/// <summary>
		/// Unity does not serialize this field, but Odin's ShowInInspector still displays it. Setup
		/// fills it, and the INode.Data setter and ISaveable.Inject replace the whole object.
		/// </summary>
		[ShowInInspector, BoxGroup("Data"), NonSerialized, HideLabel] public NodeNecronTurretCrossData data = new NodeNecronTurretCrossData();
		/// <summary>
		/// Setup only delegates. Afterwards data.isSetuped is true, which is what Initialize
		/// checks.
		/// </summary>
		void INodeSetupable<NecronTurretCross>.Setup(NecronTurretCross entity)
		{
			data.Setup(entity);
		}

		void IPreparable.Prepare()
		{
			// This must run before Initialize and before any interface call, since most members
			// dereference Node, Model or servoskullPoints. Passing true to GetComponentInChildren
			// also searches inactive children.
			Node = GetComponent<Node>();
			Model = GetComponentInChildren<NodeNecronTurretCrossModel>();
			servoskullPoints = GetComponentInChildren<NodeServoskullPoints>(true);
		}

		/// <summary>
		/// Removes the turret from every Search list it joined, so destroyed turrets are no longer
		/// returned by those lists.
		/// </summary>
		private void OnDestroy()
		{
			(this as INode).Despawn();
		}


		void IInitializable.Initialize()
		{
			// A turret that never received Setup removes itself through NodeUtils.RemoveNode,
			// together with its model and parent, and skips registration and data.Init.
			if (!data.isSetuped)
			{
				NodeUtils.RemoveNode(Model.gameObject, gameObject, transform.parent);
				return;
			}
			(this as INode).RefreshSearch();
			NodeUtils.AddHitPoints(Node, transform);

			// Runs after the hit points are added, so data.Init binds equipment, skills and life
			// to a fully registered node.
			data.Init(this);
		}

		/**
			INode implementation
		*/
		Node INode.Get()
		{
			return Node;
		}

		object INode.Data
		{
			get => data;
			// The setter uses "as", so assigning an object of any other type leaves data null.
			set => data = value as NodeNecronTurretCrossData;
		}

		Transform INode.GetPivot()
		{
			return Node.pivot;
		}

		GridNode INode.GridNode
		{
			get => Node.data.GetGridNode();
			set => Node.data.SetGridNode(value);
		}

		IEnumerable<GridNode> INode.GetGridNodes()
		{
			return Node.data.GetGridNodes();
		}

		IEnumerable<GridNode> INode.GetGridNodes(GridNode gridNode)
		{
			return Node.data.GetGridNodes(gridNode);
		}

		Vector3 INode.Position
		{
			get => Node.data.GetPosition();
			set => Node.data.SetPosition(value);
		}

		int INode.GetSize()
		{
			return Node.size;
		}

		NodeRenderer3D INode.GetNodeRenderer()
		{
			return Node.nodeRenderer;
		}

		/// <summary>
		/// Registers the turret in six Search lists. Despawn removes it from the same six, so the
		/// two methods must be kept in step.
		/// </summary>
		void INode.RefreshSearch()
		{
			Search.INodeAwakables.Add(this);
			Search.INodeDestroyables.Add(this);
			Search.INodeSkillables.Add(this);
			Search.INodeSaveables.Add(this);
			Search.INodeInteractives.Add(this);
			Search.INodeNoospherables.Add(this);
		}

		void INode.Despawn()
		{
			Search.INodeAwakables.Remove(this);
			Search.INodeDestroyables.Remove(this);
			Search.INodeSkillables.Remove(this);
			Search.INodeSaveables.Remove(this);
			Search.INodeInteractives.Remove(this);
			Search.INodeNoospherables.Remove(this);
		}

		/// <summary>
		/// Logs the renderer's points and the requested one, then looks the point up again to
		/// return it.
		/// </summary>
		Transform INode.GetPoint(string name)
		{
			Node.nodeRenderer.LogPoints();
			Debug.Log("Get name: " + name + " " + Node.nodeRenderer.GetPoint(name));
			return Node.nodeRenderer.GetPoint(name);
		}

		Vector3 INode.GetCenterPosition()
		{
			return Node.Position + Node.GetCenterOffset();
		}

		/**
			INodePlayer implementaiton
		*/
		NodePlayer INodePlayer.GetNodePlayer()
		{
			return DungeonManager.GetPlayer(player);
		}

		Player INodePlayer.GetPlayer()
		{
			return Player;
		}

		/**
			INodeBuffable implementation
		*/
		Mechanicus.Dungeon.Data.Buffs.BuffContainer INodeBuffable.GetBuffs()
		{
			return data.buffs;
		}


		/**
			INodeDestroyable implementation
		*/
		string INodeDestroyable.GetName()
		{
			return data.GetName();
		}

		EntityLife INodeDestroyable.GetLife()
		{
			return data.life;
		}

		/// <summary>
		/// All initial damage and armor values are zero, and RANDOM_SINGLE is the armor type
		/// returned.
		/// </summary>
		int INodeDestroyable.GetRandomHpDamageWhenInit()
		{
			return 0;
		}

		int INodeDestroyable.GetArmorWhenInit()
		{
			return 0;
		}

		EntityControllableDataBase.ARMOR_TYPE INodeDestroyable.GetArmorTypeWhenInit()
		{
			return EntityControllableDataBase.ARMOR_TYPE.RANDOM_SINGLE;
		}

		bool INodeDestroyable.IsDestroyable()
		{
			return true;
		}

		bool INodeDestroyable.IsReviveable()
		{
			return false;
		}

		bool INodeDestroyable.IsMetalic()
		{
			return false;
		}

		bool INodeDestroyable.HasBlood()
		{
			return false;
		}

		void INodeDestroyable.Revive()
		{

		}

		/// <summary>
		/// Revive and Die do nothing here. Death handling goes through the kill and disintegrate
		/// actions returned below.
		/// </summary>
		void INodeDestroyable.Die()
		{

		}

		bool INodeDestroyable.CanDespawn()
		{
			return false;
		}

		int INodeDestroyable.GetRevivedTimes()
		{
			return 0;
		}

		int INodeDestroyable.ReviveCountdown
		{
			get => 0;
			set { }
		}

		/// <summary>
		/// Lazily yields the renderer points returned for "_HIT_". GetDefaultHitPoint takes the
		/// first of them with Enumerable.First, which throws when there are none.
		/// </summary>
		IEnumerable<Transform> INodeDestroyable.GetHitPoints()
		{
			foreach (Transform point in Node.nodeRenderer.GetPoints("_HIT_"))
			{
				yield return point;
			}
		}

		Transform INodeDestroyable.GetDefaultHitPoint()
		{
			return (this as INodeDestroyable).GetHitPoints().First();
		}

		ITaskINodeDestroyable INodeDestroyable.GetTaskDisintegrated()
		{
			return null;
		}

		ActionINodeDestroyableKilled INodeDestroyable.GetActionKill()
		{
			// Each call creates a new action object bound to this turret.
			return new ActionNodeNecronTurretCrossKilled(this);
		}

		ActionINodeDestroyableDisintegrate INodeDestroyable.GetActionDisintegrate()
		{
			return new ActionNodeNecronTurretCrossDisintegrate(this);
		}

		/**
			IAttribute implementation
		*/
		AttributeModifierContainer IAttributable.GetAttributes()
		{
			return data.attributes;
		}


		/**
			ISkillable implementation
		*/
		SkillContainer ISkillable.GetSkills()
		{
			return data.skills;
		}

		EquipmentContainer INodeSkillable.GetEquipments()
		{
			return data.equipments;
		}

		/// <summary>
		/// Returns the first "_SEARCH_" point, or the turret's own transform when there is none.
		/// GetSearchPoints yields nothing in that case.
		/// </summary>
		Transform INodeSkillable.GetDefaultSearchPoint()
		{
			foreach (Transform point in Node.nodeRenderer.GetPoints("_SEARCH_"))
			{
				return point;
			}
			return transform;
		}

		IEnumerable<Transform> INodeSkillable.GetSearchPoints()
		{
			foreach (var point in Node.nodeRenderer.GetPoints("_SEARCH_"))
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

		/**
			INodeInteractive implementation
		*/
		bool INodeInteractive.IsActive()
		{
			// The turret counts as interactive only when it is not disabled and is awake, so
			// either condition alone blocks it.
			if (data.interactiveIsDisable)
				return false;
			if (!(this as INodeAwakable).IsAwake())
				return false;
			return true;
		}

		bool INodeInteractive.Disable
		{
			get => data.interactiveIsDisable;
			set => data.interactiveIsDisable = value;
		}

		ITaskINodeInteractive INodeInteractive.GetTaskInitialize()
		{
			return new TaskINodeInteractiveNecronTurretCrossInitialize();
		}

		ITaskINodeInteractive INodeInteractive.GetTaskLaunchPostAScan()
		{
			return null;
		}

		ITaskINodeInteractive INodeInteractive.GetTaskExecute()
		{
			return new TaskINodeInteractiveNecronTurretCrossExecute();
		}

		ITaskINodeInteractive INodeInteractive.GetTaskEnable()
		{
			return new TaskINodeInteractiveNecronTurretCrossEnable();
		}

		ITaskINodeInteractive INodeInteractive.GetTaskDisable()
		{
			return new TaskINodeInteractiveNecronTurretCrossDisable();
		}

		Func<INodeInteractive, bool> INodeInteractive.CanExecute()
		{
			return TaskINodeInteractiveNecronTurretCrossExecute.CanExecute;
		}

		bool INodeInteractive.CanDisable()
		{
			return true;
		}

		/// <summary>
		/// The turret never auto-executes on room entry, but the flag it keeps in data is still
		/// stored and saved.
		/// </summary>
		public bool AutoExecuteWhenEnterRoom()
		{
			return false;
		}

		public bool HasAutoExecuteWhenEnterRoom
		{
			get => data.hasAutoExecuteWhenEnterRoom;
			set => data.hasAutoExecuteWhenEnterRoom = value;
		}

		bool INodeInteractive.AutoExecuteWhenAwakeGaugeIncreased()
		{
			return false;
		}

		bool INodeInteractive.HasAutoExecuteWhenAwakeGaugeIncreased
		{
			get => data.hasAutoExecuteWhenAwakeGaugeIncreased;
			set => data.hasAutoExecuteWhenAwakeGaugeIncreased = value;
		}

		/// <summary>
		/// This property reads and writes data.currentNbFullTurnUntilAwake.
		/// </summary>
		int INodeInteractive.NbFullTurnSinceAwake
		{
			get => data.currentNbFullTurnUntilAwake;
			set => data.currentNbFullTurnUntilAwake = value;
		}

		/// <summary>
		/// Auto-execution comes every turn (1), with no fixed turn list. The maximum is
		/// int.MaxValue, so currentExecution keeps counting up without a practical cap.
		/// </summary>
		int INodeInteractive.GetAutoExecuteEveryXTurn()
		{
			return 1;
		}

		IEnumerable<int> INodeInteractive.GetAutoExecuteAtTurns()
		{
			yield break;
		}

		int INodeInteractive.GetMaxExecution()
		{
			return int.MaxValue;
		}

		int INodeInteractive.GetCurrentExecution()
		{
			return data.currentExecution;
		}

		void INodeInteractive.IncreaseCurrentExecution()
		{
			data.currentExecution++;
		}

		float? INodeInteractive.GetCameraRotation()
		{
			return null;
		}

		bool INodeInteractive.CenterOnNodeWhenExecuted()
		{
			return false;
		}

		bool INodeInteractive.CanBeTriggeredSimultaneously()
		{
			return false;
		}

		bool INodeInteractive.NeedEnableOnFirstExecution()
		{
			return true;
		}

		/**
			INodeAwakable implementation
		*/
		AWAKE_LEVEL INodeAwakable.GetAwakeLevel()
		{
			// Awake state is kept in data, so it is saved with the turret. No activate or
			// deactivate task is provided.
			return data.awakeLevel;
		}

		bool INodeAwakable.IsAwake()
		{
			return data.isAwake;
		}

		void INodeAwakable.SetAwake(bool value)
		{
			data.isAwake = value;
		}

		ITaskINodeAwakable INodeAwakable.GetTaskActivate()
		{
			return null;
		}

		ITaskINodeAwakable INodeAwakable.GetTaskDeactivate()
		{
			return null;
		}

		/**
			INodeNoospherable implementation
		*/
		bool INodeNoospherable.InMainNoosphereRange { get => true; set { } }
		/// <summary>
		/// These noosphere flags, like InMainNoosphereRange above, always read true and discard any
		/// assigned value. IsActive is likewise always true.
		/// </summary>
		bool INodeNoospherable.InWeakNoosphereRange { get => true; set { } }
		bool INodeNoospherable.HasBeenInMainNoosphere { get => true; set { } }
		bool INodeNoospherable.HasBeenInWeakNoosphere { get => true; set { } }
		bool INodeNoospherable.IsActive()
		{
			return true;
		}

		/**
			INodeServoskullFollowable implementation
		*/
		Transform INodeServoskullFollowable.GetContainer()
		{
			// The servoskull members use the NodeServoskullPoints child cached in Prepare.
			return servoskullPoints.transform;
		}

		Vector3 INodeServoskullFollowable.GetOffset(int index)
		{
			return servoskullPoints.GetOffset(index);
		}

		Transform INodeServoskullFollowable.GetLookAtTarget(int index)
		{
			return servoskullPoints.GetLookAtDirection(index);
		}

		/**
			INodeSaveable implementation
		*/
		IEntity INodeSaveable.GetEntity()
		{
			// Every save, inject and load task is null; the turret's state is carried only by
			// GetData and Inject below.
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

		IEnumerable<ISavedInjectable> ISaveable.GetData()
		{
			// The yield order fixes the indices Inject receives: 0 is the turret data and 1 is the
			// node data.
			yield return this.data;
			yield return this.Node.data;

		}

		void ISaveable.Inject(int index, ISavedInjectable data)
		{
			// For each known index, the incoming object merges state from the current one and then
			// replaces it. Any other index is ignored.
			if (index == 0)
			{
				data.Inject(this.data, data);
				this.data = data as NodeNecronTurretCrossData;
			}
			if (index == 1)
			{
				data.Inject(this.Node.data, data);
				this.Node.data = data as NodeData;
			}
		}

		bool ISaveable.IsSaveable()
		{
			// The turret is saveable only once Prepare has found a Node. Unity's overloaded !=
			// also treats a destroyed Node as null.
			return Node != null;
		}
	}
}
