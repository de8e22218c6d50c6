/*
 * Drives one dungeon barrier: a laser wall between two fences that Enable and Disable show or
 * hide. Its turn and awake state lives in a NodeBarrierData object. Prepare caches the Node and
 * model, collapses the laser and creates two looping sounds. Initialize then registers the barrier
 * in the search lists and gives the data object a back-reference. Most interface members forward
 * to Node or to the data object, or return fixed answers that tell the interactive system how the
 * barrier executes.
 */
using ZenveVik.Engine3D;
using ZenveVik.Interfaces.Triggers;
using ZenveVik.PathFinding;
using ZenveVik.Utils.Fmod;
using DG.Tweening;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.Tasks;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
	[RequireComponent(typeof(Node))]
	public sealed class NodeBarrier : SerializedMonoBehaviour, INodeSetupable<Barrier>, IPreparable, IInitializable, INodeInteractive, INodeAwakable, INodeSaveable, INodePlayer, INode, ISaveable
	{
		/// <summary>
		/// The player this barrier belongs to; GetNodePlayer resolves it to the live NodePlayer
		/// through DungeonManager.
		/// </summary>
		[SerializeField]
		[AssetList(Path = "/Data/Players")]
		private Player player;

		/// <summary>
		/// Runtime state, shown read-only in the inspector but not serialized by Unity. Setup fills
		/// it, and it is replaced wholesale on save injection or when INode.Data is set; setting
		/// INode.Data to anything other than a NodeBarrierData leaves it null.
		/// </summary>
		[NonSerialized]
		[ShowInInspector]
		[BoxGroup("Data")]
		[HideLabel]
		[ReadOnly]
		public NodeBarrierData data = new NodeBarrierData();

		/// <summary>
		/// Set in Prepare; ISaveable.IsSaveable stays false until then.
		/// </summary>
		[HideInInspector]
		public Node Node
		{
			get;
			private set;
		}

		[HideInInspector]
		public NodeRenderer3DModel Model
		{
			get;
			private set;
		}

		public Player Player => player;

		public NodeBarrierFence leftFence;

		public NodeBarrierFence rightFence;

		public GameObject containerLaser;

		public Transform objectCollider;

		private FmodEventInstance sfxLoop1;

		private FmodEventInstance sfxLoop2;

		/// <summary>
		/// Static, so every barrier shares it: it picks which loop sound the next Enable starts, 0
		/// for the first loop and 1 for the second.
		/// </summary>
		private static int sfxLoopIndex;

		/// <summary>
		/// Kills any running laser tween so a quick Disable then Enable does not fight it, then
		/// stretches the laser back to full X scale over 0.3 seconds.
		/// </summary>
		public void Enable()
		{
			containerLaser.transform.DOKill();
			containerLaser.transform.DOScaleX(1f, 0.3f).SetEase(Ease.InSine);
			leftFence.Enable();
			rightFence.Enable();
			FmodExtensions.SafePlayOneShotAttached(base.gameObject, "event:/SFX/BARRIER/M_BARRIER_START");
			// With the shared index at 0, this barrier starts its first loop and flips the index
			// to 1, so the next Enable on any barrier starts a second loop. If the chosen instance
			// is null, no loop starts and the index stays put.
			if (sfxLoop1 != null && sfxLoopIndex == 0)
			{
				sfxLoopIndex = 1;
				sfxLoop1.Start(0.5f);
			}
			else if (sfxLoop2 != null && sfxLoopIndex == 1)
			{
				sfxLoopIndex = 0;
				sfxLoop2.Start(0.5f);
			}
		}

		/// <summary>
		/// Shrinks the laser to zero X scale and stops both loops, since either one may be the loop
		/// Enable started.
		/// </summary>
		public void Disable()
		{
			containerLaser.transform.DOKill();
			containerLaser.transform.DOScaleX(0f, 0.3f).SetEase(Ease.InSine);
			leftFence.Disable();
			rightFence.Disable();
			FmodExtensions.SafePlayOneShotAttached(base.gameObject, "event:/SFX/BARRIER/M_BARRIER_STOP");
			if (sfxLoop1 != null)
			{
				sfxLoop1.Stop(1f);
			}
			if (sfxLoop2 != null)
			{
				sfxLoop2.Stop(1f);
			}
		}

		void INodeSetupable<Barrier>.Setup(Barrier entity)
		{
			data.Setup(entity);
		}

		/// <summary>
		/// The laser starts collapsed on X so the first Enable visibly grows it; both loop sounds
		/// are placed at the barrier's position once, here.
		/// </summary>
		void IPreparable.Prepare()
		{
			Node = GetComponent<Node>();
			Model = GetComponentInChildren<NodeRenderer3DModel>();
			containerLaser.transform.localScale = new Vector3(0f, 1f, 1f);
			sfxLoop1 = new FmodEventInstance("event:/SFX/BARRIER/M_BARRIER_laser_Loop_1");
			sfxLoop1.SetPosition(base.transform.position);
			sfxLoop2 = new FmodEventInstance("event:/SFX/BARRIER/M_BARRIER_laser_Loop_2");
			sfxLoop2.SetPosition(base.transform.position);
		}

		/// <summary>
		/// Removes the barrier from the search lists and stops its loop sounds so they do not keep
		/// playing after the object is gone.
		/// </summary>
		private void OnDestroy()
		{
			((INode)this).Despawn();
			if (sfxLoop1 != null)
			{
				sfxLoop1.Stop(1f);
			}
			if (sfxLoop2 != null)
			{
				sfxLoop2.Stop(1f);
			}
		}

		/// <summary>
		/// Registers in the search lists and gives data its back-reference, which
		/// NodeBarrierData.GetUnwalkableNodes needs before it can run.
		/// </summary>
		void IInitializable.Initialize()
		{
			((INode)this).RefreshSearch();
			data.Init(this);
		}

		NodePlayer INodePlayer.GetNodePlayer()
		{
			return DungeonManager.GetPlayer(player);
		}

		Player INodePlayer.GetPlayer()
		{
			return Player;
		}

		Node INode.Get()
		{
			return Node;
		}

		object INode.Data
		{
			get
			{
				return data;
			}
			set
			{
				data = value as NodeBarrierData;
			}
		}

		Transform INode.GetPivot()
		{
			return Node.pivot;
		}

		GridNode INode.GridNode
		{
			get
			{
				return Node.data.GetGridNode();
			}
			set
			{
				Node.data.SetGridNode(value);
			}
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
			get
			{
				return Node.data.GetPosition();
			}
			set
			{
				Node.data.SetPosition(value);
			}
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
		/// Adds the barrier to the interactive, awakable, barrier and saveable lists; Despawn
		/// removes it from the same four.
		/// </summary>
		void INode.RefreshSearch()
		{
			INodeInteractives.Add(this);
			INodeAwakables.Add(this);
			NodeBarriers.Add(this);
			INodeSaveables.Add(this);
		}

		void INode.Despawn()
		{
			INodeInteractives.Remove(this);
			INodeAwakables.Remove(this);
			NodeBarriers.Remove(this);
			INodeSaveables.Remove(this);
		}

		Transform INode.GetPoint(string name)
		{
			return Node.nodeRenderer.GetPoint(name);
		}

		Vector3 INode.GetCenterPosition()
		{
			return Node.Position + Node.GetCenterOffset();
		}

		/// <summary>
		/// Interactive only when not disabled and awake.
		/// </summary>
		bool INodeInteractive.IsActive()
		{
			if (data.interactiveIsDisable)
			{
				return false;
			}
			if (!((INodeAwakable)this).IsAwake())
			{
				return false;
			}
			return true;
		}

		bool INodeInteractive.Disable
		{
			get
			{
				return data.interactiveIsDisable;
			}
			set
			{
				data.interactiveIsDisable = value;
			}
		}

		ITaskINodeInteractive INodeInteractive.GetTaskInitialize()
		{
			return new TaskINodeInteractiveBarrierInitialize();
		}

		/// <summary>
		/// Uses the same initialize task as GetTaskInitialize.
		/// </summary>
		ITaskINodeInteractive INodeInteractive.GetTaskLaunchPostAScan()
		{
			return new TaskINodeInteractiveBarrierInitialize();
		}

		ITaskINodeInteractive INodeInteractive.GetTaskExecute()
		{
			return new TaskINodeInteractiveBarrierExecute();
		}

		ITaskINodeInteractive INodeInteractive.GetTaskEnable()
		{
			return new TaskINodeInteractiveBarrierEnable();
		}

		ITaskINodeInteractive INodeInteractive.GetTaskDisable()
		{
			return new TaskINodeInteractiveBarrierDisable();
		}

		Func<INodeInteractive, bool> INodeInteractive.CanExecute()
		{
			return TaskINodeInteractiveBarrierExecute.CanExecute;
		}

		bool INodeInteractive.CanDisable()
		{
			return true;
		}

		public bool AutoExecuteWhenEnterRoom()
		{
			return data.autoExecute;
		}

		public bool HasAutoExecuteWhenEnterRoom
		{
			get
			{
				return data.hasAutoExecuteWhenEnterRoom;
			}
			set
			{
				data.hasAutoExecuteWhenEnterRoom = value;
			}
		}

		bool INodeInteractive.AutoExecuteWhenAwakeGaugeIncreased()
		{
			return false;
		}

		bool INodeInteractive.HasAutoExecuteWhenAwakeGaugeIncreased
		{
			get
			{
				return data.hasAutoExecuteWhenAwakeGaugeIncreased;
			}
			set
			{
				data.hasAutoExecuteWhenAwakeGaugeIncreased = value;
			}
		}

		int INodeInteractive.NbFullTurnSinceAwake
		{
			get
			{
				return data.currentNbFullTurnUntilAwake;
			}
			set
			{
				data.currentNbFullTurnUntilAwake = value;
			}
		}

		/// <summary>
		/// -1 when auto-execution is off; otherwise the barrier executes every turn.
		/// </summary>
		int INodeInteractive.GetAutoExecuteEveryXTurn()
		{
			if (!data.autoExecute)
			{
				return -1;
			}
			return 1;
		}

		IEnumerable<int> INodeInteractive.GetAutoExecuteAtTurns()
		{
			yield break;
		}

		/// <summary>
		/// No execution limit; currentExecution only counts up.
		/// </summary>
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
			return true;
		}

		bool INodeInteractive.NeedEnableOnFirstExecution()
		{
			return false;
		}

		AWAKE_LEVEL INodeAwakable.GetAwakeLevel()
		{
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

		/// <summary>
		/// Of the save hooks, only the post-scan load task is supplied; the others return null.
		/// </summary>
		IEntity INodeSaveable.GetEntity()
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
			return new TaskLoadDataNodeBarrier(this);
		}

		/// <summary>
		/// Index 0 is the barrier data and index 1 is Node.data; Inject relies on this order.
		/// </summary>
		IEnumerable<ISavedInjectable> ISaveable.GetData()
		{
			yield return data;
			yield return Node.data;
		}

		/// <summary>
		/// The parameter named data shadows the field, so this.data is the current state and data
		/// is the incoming one. For index 0, NodeBarrierData.Inject copies the barrier
		/// back-reference across before the field is replaced.
		/// </summary>
		void ISaveable.Inject(int index, ISavedInjectable data)
		{
			if (index == 0)
			{
				data.Inject(this.data, data);
				this.data = (data as NodeBarrierData);
			}
			if (index == 1)
			{
				data.Inject(Node.data, data);
				Node.data = (data as NodeData);
			}
		}

		bool ISaveable.IsSaveable()
		{
			return Node != null;
		}
	}
}
