/*
 * Defines a grid-node component for a static C'tan fireball that can be destroyed, woken,
 * interacted with and saved. Setup fills the data from an entity, and Prepare caches the Node, the
 * model, the servoskull points and a looping presence sound. Initialize either removes a node
 * whose data was never set up or registers it in six search lists, adds hit points, binds the data
 * and starts the sound. Most interface members return fixed values or forward to the data object,
 * so interaction counters and flags are saved with it through GetData and Inject. Update drives
 * the sound through the IFmodAttachable event, and OnDestroy undoes registration and stops the
 * sound.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using ZenveVik.Interfaces.Triggers;
using ZenveVik.PathFinding;
using ZenveVik.Engine3D;
using ZenveVik.Utils.Fmod;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;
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
	public sealed class NodeNecronCtanFireballStatic : SerializedMonoBehaviour, INodeSetupable<Mechanicus.Data.Entities.NecronCtanFireballStatic>,
																			                         IPreparable,
																			                         IInitializable,
		                                                                       INodeDestroyable,
																		                               INodeAwakable,
		                                                                       INodeInteractive,
		                                                                       INodeBuffable,
		                                                                       INodeSkillable,
		                                                                       INodeServoskullFollowable,
		                                                                       INodeSaveable,
		                                                                       IFmodAttachable,
		                                                                       INodeNoospherable,
		                                                                       INodeAttributable,
	                                                                         INodePlayer
	{
		[HideInInspector] public Node Node { get; private set; }
		[HideInInspector] public NodeNecronCtanFireballStaticModel Model { get; private set; }

		[SerializeField, AssetList(Path = "/Data/Players")]
		private Player        player;
		/// <summary>
		/// Read through the Player asset, so it throws NullReferenceException if no player is
		/// assigned.
		/// </summary>
		public  Faction       Faction { get { return this.Player.Faction; } }
		public  Player        Player  { get { return this.player; } }
		/// <summary>
		/// Found in Prepare including inactive children, so the servoskull points resolve even
		/// while that object is disabled; every INodeServoskullFollowable member reads it.
		/// </summary>
		private NodeServoskullPoints servoskullPoints;

		/// <summary>
		/// Created in Prepare with this component, so it stays null if Prepare has not run;
		/// Initialize and OnDestroy check for that.
		/// </summary>
		public FmodEventInstance sfxPresenceEvent;

		/// <summary>
		/// Kept out of the component's own serialization and shown in the inspector only; its state
		/// reaches saves through ISaveable.GetData.
		/// </summary>
		[NonSerialized, ShowInInspector, BoxGroup("Data"), HideLabel]
		public NodeNecronCtanFireballStaticData data = new NodeNecronCtanFireballStaticData();

		#region MONO
		/// <summary>
		/// Raises OnUpdate each frame with the frame's delta time for whatever subscribed through
		/// IFmodAttachable.
		/// </summary>
		private void Update()
		{
			if (this.OnUpdate != null) { this.OnUpdate(Time.deltaTime); }
		}
		#endregion

		#region INodeSetupable<NodeNecronCtanFireballStatic>
		void INodeSetupable<Mechanicus.Data.Entities.NecronCtanFireballStatic>.Setup(Mechanicus.Data.Entities.NecronCtanFireballStatic entity)
		{
			this.data.Setup(entity);
		}
		#endregion

		#region IPreparable
		void IPreparable.Prepare()
		{
			this.Node   = this.GetComponent<Node>();
			this.Model  = this.GetComponentInChildren<NodeNecronCtanFireballStaticModel>();
			this.servoskullPoints = this.GetComponentInChildren<NodeServoskullPoints>(true);
			this.sfxPresenceEvent = new FmodEventInstance("event:/ANIMATIONS_PERSONNAGES/FIREBALL_STATIC/M_Anim_FireballStatic_Loop_presence", this);
		}
		#endregion

		#region IInitializable
		/// <summary>
		/// Removes the node from all six lists that RefreshSearch filled, then stops the presence
		/// sound if it exists.
		/// </summary>
		void OnDestroy()
		{
			((INode)this).Despawn();
			if (this.sfxPresenceEvent != null) { this.sfxPresenceEvent.Stop(0.3f); }
		}

		/// <summary>
		/// Unset data removes the node and returns before the sound starts. Otherwise the sound
		/// starts only after registration, hit points and data binding are done.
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

			if (this.sfxPresenceEvent != null) { this.sfxPresenceEvent.Start(1f, null); }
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
			set { this.data = value as NodeNecronCtanFireballStaticData; }
		}

		Transform INode.GetPivot()
		{
			return this.Node.pivot;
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

		Vector3 INode.Position
		{
			get { return this.Node.data.GetPosition(); }
			set { this.Node.data.SetPosition(value); }
		}

		int INode.GetSize()
		{
			return this.Node.size;
		}

		NodeRenderer3D INode.GetNodeRenderer()
		{
			return this.Node.nodeRenderer;
		}

		/// <summary>
		/// Must stay in step with Despawn, which removes the node from these same six lists.
		/// </summary>
		void INode.RefreshSearch()
		{
			INodeAwakables    .Add(this);
			INodeDestroyables .Add(this);
			INodeSkillables   .Add(this);
			INodeSaveables    .Add(this);
			INodeInteractives .Add(this);
			INodeNoospherables.Add(this);
		}

		void INode.Despawn()
		{
			INodeAwakables    .Remove(this);
			INodeDestroyables .Remove(this);
			INodeSkillables   .Remove(this);
			INodeSaveables    .Remove(this);
			INodeInteractives .Remove(this);
			INodeNoospherables.Remove(this);
		}

		Transform INode.GetPoint(string name)
		{
			return this.Node.nodeRenderer.GetPoint(name);
		}

		Vector3 INode.GetCenterPosition()
		{
			return this.Node.Position + this.Node.GetCenterOffset();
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

		#region INodeBuffable
		BuffContainer INodeBuffable.GetBuffs()
		{
			return this.data.buffs;
		}
		#endregion

		#region INodeDestroyable
		string INodeDestroyable.GetName()
		{
			return this.data.GetName();
		}

		EntityLife INodeDestroyable.GetLife()
		{
			return this.data.life;
		}
	
		/// <summary>
		/// The node starts with no random damage and no armor; the RANDOM_SINGLE armor type is
		/// returned regardless.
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

		/// <summary>
		/// Destroyable, but never revivable or despawnable; Revive and Die do nothing here.
		/// </summary>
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

		/// <summary>
		/// Always reads 0, and assignments are discarded.
		/// </summary>
		int INodeDestroyable.ReviveCountdown
		{
			get { return 0; }
			set { }
		}

		IEnumerable<Transform> INodeDestroyable.GetHitPoints()
		{
			foreach (Transform point in this.Node.nodeRenderer.GetPoints("_HIT_"))
			{
				yield return point;
			}
		}

		/// <summary>
		/// Enumerable.First throws InvalidOperationException if the renderer has no _HIT_ point, so
		/// the model must provide at least one.
		/// </summary>
		Transform INodeDestroyable.GetDefaultHitPoint()
		{
			return ((INodeDestroyable)this).GetHitPoints().First();
		}

		ITaskINodeDestroyable INodeDestroyable.GetTaskDisintegrated()
		{
			return null;
		}

		/// <summary>
		/// A new action object is built on every call, with this node passed in.
		/// </summary>
		ActionINodeDestroyableKilled INodeDestroyable.GetActionKill()
		{
			return new ActionNodeNecronCtanFireballStaticKilled(this);
		}

		ActionINodeDestroyableDisintegrate INodeDestroyable.GetActionDisintegrate()
		{
			return new ActionNodeNecronCtanFireballStaticDisintegrate(this);
		}
		#endregion

		#region INodeAttributable
		AttributeModifierContainer IAttributable.GetAttributes()
		{
			return this.data.attributes;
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

		#region INodeInteractive
		/// <summary>
		/// Active only when interaction is not disabled and the node is awake; disabling wins even
		/// for an awake node.
		/// </summary>
		bool INodeInteractive.IsActive()
		{
			if (this.data.interactiveIsDisable) { return false; }
			if (((INodeAwakable)this).IsAwake() == false) { return false; }

			return true;
		}

		bool INodeInteractive.Disable
		{
			get { return this.data.interactiveIsDisable; }
			set { this.data.interactiveIsDisable = value; }
		}

		ITaskINodeInteractive INodeInteractive.GetTaskInitialize()
		{
			return new TaskINodeInteractiveNecronCtanFireballStaticInitialize();
		}

		ITaskINodeInteractive INodeInteractive.GetTaskLaunchPostAScan()
		{
			return null;
		}

		ITaskINodeInteractive INodeInteractive.GetTaskExecute()
		{
			return new TaskINodeInteractiveNecronCtanFireballStaticExecute();
		}

		ITaskINodeInteractive INodeInteractive.GetTaskEnable()
		{
			return null;
		}

		ITaskINodeInteractive INodeInteractive.GetTaskDisable()
		{
			return null;
		}

		/// <summary>
		/// Hands out the execute task's static CanExecute method as the delegate, so the check
		/// lives with that task.
		/// </summary>
		Func<INodeInteractive, bool> INodeInteractive.CanExecute()
		{
			return TaskINodeInteractiveNecronCtanFireballStaticExecute.CanExecute;
		}

		bool INodeInteractive.CanDisable()
		{
			return true;
		}

		public bool AutoExecuteWhenEnterRoom()
		{
			return false;
		}

		public bool HasAutoExecuteWhenEnterRoom
		{
			get { return this.data.hasAutoExecuteWhenEnterRoom; }
			set { this.data.hasAutoExecuteWhenEnterRoom = value; }
		}

		bool INodeInteractive.AutoExecuteWhenAwakeGaugeIncreased()
		{
			return false;
		}

		bool INodeInteractive.HasAutoExecuteWhenAwakeGaugeIncreased
		{
			get { return this.data.hasAutoExecuteWhenAwakeGaugeIncreased; }
			set { this.data.hasAutoExecuteWhenAwakeGaugeIncreased = value; }
		}

		/// <summary>
		/// Stored in the data field currentNbFullTurnUntilAwake, so the count is saved with the
		/// rest of the data.
		/// </summary>
		int INodeInteractive.NbFullTurnSinceAwake
		{
			get { return this.data.currentNbFullTurnUntilAwake; }
			set { this.data.currentNbFullTurnUntilAwake = value; }
		}

		/// <summary>
		/// Executes every turn, lists no fixed turns, and int.MaxValue as the maximum means the
		/// execution count never effectively caps.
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
			return this.data.currentExecution;
		}

		/// <summary>
		/// The count lives in data, so it survives a save and load.
		/// </summary>
		void INodeInteractive.IncreaseCurrentExecution()
		{
			this.data.currentExecution++;
		}

		float? INodeInteractive.GetCameraRotation()
		{
			return null;
		}

		bool INodeInteractive.CenterOnNodeWhenExecuted()
		{
			return true;
		}

		bool INodeInteractive.CanBeTriggeredSimultaneously()
		{
			return false;
		}

		bool INodeInteractive.NeedEnableOnFirstExecution()
		{
			return true;
		}
		#endregion

		#region INodeNoospherable
		/// <summary>
		/// All noosphere flags read true and ignore writes, so this node always counts as inside
		/// both ranges.
		/// </summary>
		bool INodeNoospherable.InMainNoosphereRange
		{
			get { return true; }
			set { }
		}

		bool INodeNoospherable.InWeakNoosphereRange
		{
			get { return true; }
			set { }
		}

		bool INodeNoospherable.HasBeenInMainNoosphere
		{
			get { return true; }
			set { }
		}

		bool INodeNoospherable.HasBeenInWeakNoosphere
		{
			get { return true; }
			set { }
		}

		bool INodeNoospherable.IsActive()
		{
			return true;
		}
		#endregion

		#region INodeServoskullFollowable
		Transform INodeServoskullFollowable.GetContainer()
		{
			return this.servoskullPoints.transform;
		}

		Vector3 INodeServoskullFollowable.GetOffset(int index)
		{
			return this.servoskullPoints.GetOffset(index);
		}

		Transform INodeServoskullFollowable.GetLookAtTarget(int index)
		{
			return this.servoskullPoints.GetLookAtDirection(index);
		}
		#endregion

		#region INodeSaveable
		/// <summary>
		/// Unlike the computer node, this returns the entity kept in the data and supplies a load
		/// task, which receives this component.
		/// </summary>
		Mechanicus.Data.Entities.IEntity INodeSaveable.GetEntity()
		{
			return this.data.entity;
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
			return new TaskLoadDataNodeNecronCtanFireballStatic(this);
		}

		ITaskLoadData INodeSaveable.GetLoadTaskPostAScan()
		{
			return null;
		}

		/// <summary>
		/// Yields the fireball data at index 0 and the shared NodeData at index 1; Inject matches
		/// on the same indices.
		/// </summary>
		IEnumerable<ISavedInjectable> ISaveable.GetData()
		{
			yield return this.data;
			yield return this.Node.data;
		}

		/// <summary>
		/// The incoming object takes over the live state from the current one before the field is
		/// replaced. Index 0 targets this.data and index 1 targets Node.data.
		/// </summary>
		void ISaveable.Inject(int index, ISavedInjectable data)
		{
			if (index == 0)
			{
				data.Inject(this.data, data);
				this.data = data as NodeNecronCtanFireballStaticData;
			}
			if (index == 1)
			{
				data.Inject(this.Node.data, data);
				this.Node.data = data as NodeData;
			}
		}

		bool ISaveable.IsSaveable()
		{
			return this.Node != null;
		}
		#endregion

		#region IFmodAttachable
		/// <summary>
		/// Exposes the private event to IFmodAttachable subscribers while Update alone raises it.
		/// </summary>
		event Action<float> IFmodAttachable.OnUpdate
		{
			add { this.OnUpdate += value; }
			remove { this.OnUpdate -= value; }
		}

		/// <summary>
		/// Null while nobody is subscribed, which is why Update checks it before invoking.
		/// </summary>
		private event Action<float> OnUpdate;

		Vector3 IFmodAttachable.GetPosition()
		{
			return this.transform.position;
		}
		#endregion
	}
}
