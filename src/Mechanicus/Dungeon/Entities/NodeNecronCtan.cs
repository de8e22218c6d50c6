/*
 * A C'tan boss node that can be destroyed, buffed, drained of tactical points and act as a hacker,
 * and that also serves as an FMOD sound source. Its scene references (fire-wave directions,
 * fireball spawn anchors, move tiles, lifts and the VFX container) are public fields for other
 * code to read. For its turns it yields three controllable turns with initiatives 1000, 0 and
 * -1000: spawning static fireballs, attacking, and spawning moveable fireballs. Prepare creates a
 * looping presence sound, Initialize starts it and OnDestroy stops it, and the sound follows the
 * node through the OnUpdate event that Update raises each frame. The node can be destroyed only
 * after it has been activated, and it is never captured.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
	public sealed class NodeNecronCtan : NodeControllable<NodeNecronCtanData, Mechanicus.Data.Entities.NecronCtan, Mechanicus.Data.Entities.NecronCtanDataBase, NodeNecronCtan>, INodeDestroyable, INodeBuffable, INodeTacticalPointCollectable, INodeHacker, ZenveVik.Utils.Fmod.IFmodAttachable
	{
		/// <summary>
		/// Serialized and read-only in the inspector; GetDefaultHitPoint returns it as is, instead
		/// of taking the first _HIT_ point.
		/// </summary>
		[Sirenix.OdinInspector.ReadOnly] [UnityEngine.SerializeField]
		Transform defaultHitPoint;
		public AreaTriggerAll areaOutsideMap;
		public List<NodeNecronCtanFireballSpawn> fireballStaticSpawns;
		public List<NodeNecronCtanFireballSpawn> fireballMoveableSpawns;
		public List<NodeNecronCtanMoveNodePosition> movePositionTiles;
		public NodeNecronCtanFireWaveDirection fireWaveDirectionX;
		public NodeNecronCtanFireWaveDirection fireWaveDirectionMinusX;
		public NodeNecronCtanFireWaveDirection fireWaveDirectionZ;
		public NodeNecronCtanFireWaveDirection fireWaveDirectionMinusZ;
		public NodeNecronCtanLift liftIntro;
		public NodeNecronCtanLift lift1;
		public NodeNecronCtanLift lift2;
		public NodeNecronCtanLift lift3;
		public Transform vfxContainer;

		public ZenveVik.Utils.Fmod.FmodEventInstance sfxPresenceEvent;
		/// <summary>
		/// Private event behind the IFmodAttachable.OnUpdate accessors; Update raises it with the
		/// frame's delta time.
		/// </summary>
		event System.Action<float> OnUpdate;

		public override void RefreshSearch ()
		{
			base.RefreshSearch ();

			Mechanicus.Dungeon.Config.Search.INodeBuffables.Add(this);
			Mechanicus.Dungeon.Config.Search.INodeDestroyables.Add(this);

			Mechanicus.Dungeon.Config.Search.INodeTacticalPointCollectables.Add(this);
		}

		protected override void Prepare ()
		{
			// Created in Prepare so that it exists before Initialize calls Start; the null checks
			// in Initialize and OnDestroy cover the case where it was never created.
			this.sfxPresenceEvent = new ZenveVik.Utils.Fmod.FmodEventInstance(
				"event:/ANIMATIONS_PERSONNAGES/CTHAN/M_Anim_CTHAN_Loop_Presence", this);
		}

		protected override void Initialize ()
		{
			this.data.Initialize(this);

			if (this.sfxPresenceEvent != null)
				this.sfxPresenceEvent.Start(1);
		}

		protected override bool CanUseTacticalPoint()
		{
			return false;
		}

		/// <summary>
		/// The three turns differ only in TYPE and initiative (1000, 0 and -1000), so their
		/// relative order is fixed here.
		/// </summary>
		protected override IEnumerable<Mechanicus.Dungeon.Blackbox.TurnEntityControllable> GetTurnEntityControllables()
		{
			Mechanicus.Dungeon.Blackbox.TurnEntityControllable spawnFireballStatic = new Mechanicus.Dungeon.Blackbox.TurnEntityControllableCtan(this, Mechanicus.Dungeon.Blackbox.TurnEntityControllableCtan.TYPE.SPAWN_FIREBALL_STATIC);
			spawnFireballStatic.SetInitiative(1000);
			yield return spawnFireballStatic;

			Mechanicus.Dungeon.Blackbox.TurnEntityControllable attack = new Mechanicus.Dungeon.Blackbox.TurnEntityControllableCtan(this, Mechanicus.Dungeon.Blackbox.TurnEntityControllableCtan.TYPE.ATTACK);
			attack.SetInitiative(0);
			yield return attack;

			Mechanicus.Dungeon.Blackbox.TurnEntityControllable spawnFireballMoveable = new Mechanicus.Dungeon.Blackbox.TurnEntityControllableCtan(this, Mechanicus.Dungeon.Blackbox.TurnEntityControllableCtan.TYPE.SPAWN_FIREBALL_MOVEABLE);
			spawnFireballMoveable.SetInitiative(-1000);
			yield return spawnFireballMoveable;
		}

		/// <summary>
		/// Removes the node from the same three Search lists that RefreshSearch fills.
		/// </summary>
		protected override void Despawn ()
		{
			Mechanicus.Dungeon.Config.Search.INodeBuffables.Remove(this);
			Mechanicus.Dungeon.Config.Search.INodeDestroyables.Remove(this);

			Mechanicus.Dungeon.Config.Search.INodeTacticalPointCollectables.Remove(this);
		}

		#region Update
		void Update()
		{
			// Skips the raise when nothing has subscribed.
			if (this.OnUpdate != null)
				this.OnUpdate(UnityEngine.Time.deltaTime);
		}

		protected override void OnDestroy()
		{
			// The base cleanup runs first, and only then is the presence sound stopped.
			base.OnDestroy();

			//destroy cthan sound
			if (this.sfxPresenceEvent != null)
				this.sfxPresenceEvent.Stop(2);
		}
		#endregion
		#region INodeDestroyable
		string INodeDestroyable.GetName()
		{
			return this.data.GetName();
		}

		Mechanicus.Data.Entities.EntityLife INodeDestroyable.GetLife()
		{
			return this.data.life;
		}

		int INodeDestroyable.GetRandomHpDamageWhenInit()
		{
			return this.data.entity.baseData.randomHpDamage;
		}

		int INodeDestroyable.GetArmorWhenInit()
		{
			return this.data.GetArmor();
		}

		Mechanicus.Data.Entities.EntityControllableDataBase.ARMOR_TYPE INodeDestroyable.GetArmorTypeWhenInit()
		{
			return this.data.GetArmorType();
		}

		/// <summary>
		/// Both flags must be true: a C'tan that has not been activated cannot be destroyed, even
		/// while isActive is true.
		/// </summary>
		bool INodeDestroyable.IsDestroyable()
		{
			if (this.data.isActivated == false)
				return false;

			return this.data.isActive;
		}

		bool INodeDestroyable.IsReviveable()
		{
			// Revival is allowed only once, because revivedTimes counts up on each Revive.
			if (this.data.revivedTimes > 0)
				return false;

			return this.data.isRevivable;
		}

		bool INodeDestroyable.IsMetalic()
		{
			return this.data.isMetalic;
		}

		bool INodeDestroyable.HasBlood()
		{
			return this.data.hasBlood;
		}

		void INodeDestroyable.Revive()
		{
			this.data.revivedTimes++;
		}

		void INodeDestroyable.Die()
		{

		}

		bool INodeDestroyable.CanDespawn()
		{
			return true;
		}

		int INodeDestroyable.GetRevivedTimes()
		{
			return this.data.revivedTimes;
		}

		int INodeDestroyable.ReviveCountdown
		{
			get
			{
				return this.data.reviveCountdown;
			}
			set
			{
				this.data.reviveCountdown = value;
			}
		}

		IEnumerable<UnityEngine.Transform> INodeDestroyable.GetHitPoints()
		{
			foreach (UnityEngine.Transform point in this.Node.nodeRenderer.GetPoints("_HIT_"))
				yield return point;
		}

		/// <summary>
		/// Unlike the Cryptek and the moveable fireball, this returns the serialized
		/// defaultHitPoint rather than the first _HIT_ point.
		/// </summary>
		UnityEngine.Transform INodeDestroyable.GetDefaultHitPoint()
		{
			return this.defaultHitPoint;
		}

		Mechanicus.Dungeon.Blackbox.Tasks.ITaskINodeDestroyable INodeDestroyable.GetTaskDisintegrated()
		{
			return null;
		}

		Mechanicus.Dungeon.Blackbox.Actions.ActionINodeDestroyableKilled INodeDestroyable.GetActionKill()
		{
			// Killing uses an action specific to the C'tan instead of the default kill action.
			return new Mechanicus.Dungeon.Blackbox.Actions.ActionNodeNecronCtanKilled(this);
		}

		Mechanicus.Dungeon.Blackbox.Actions.ActionINodeDestroyableDisintegrate INodeDestroyable.GetActionDisintegrate()
		{
			return new Mechanicus.Dungeon.Blackbox.Actions.ActionINodeDestroyableDisintegrateDefault(this);
		}
		#endregion

		#region INodeBuffable
		Mechanicus.Dungeon.Data.Buffs.BuffContainer INodeBuffable.GetBuffs()
		{
			return this.data.buffs;
		}
		#endregion


		#region INodeTacticalPointCollectable
		bool INodeTacticalPointCollectable.Active
		{
			get
			{
				// Writes through the setter are ignored; the value always comes from IsActive.
				return ((INodeControllable)this).IsActive();
			}
			set
			{
			}
		}

		void INodeTacticalPointCollectable.Reset ()
		{
		}

		/// <summary>
		/// Same rule as elsewhere: collecting needs zero health and at least one tactical point
		/// left.
		/// </summary>
		bool INodeTacticalPointCollectable.CanBeCollected ()
		{
			if (this.data.life.Get(Mechanicus.Data.Entities.EntityLife.TYPE.HEALTH) != 0)
				return false;

			if (this.data.tacticalPoint == 0)
				return false;

			return true;
		}

		void INodeTacticalPointCollectable.Collect (int nb)
		{
			// Clamping to the current value means a negative nb cannot increase the points; from
			// 1, Collect(2) gives 0.
			this.data.tacticalPoint = UnityEngine.Mathf.Clamp(this.data.tacticalPoint - nb, 0, this.data.tacticalPoint);
		}

		public void Refill(int nb)
		{
			// Adds points but never exceeds tacticalPointMax, which Setup sets to 1.
			this.data.tacticalPoint = UnityEngine.Mathf.Clamp(this.data.tacticalPoint + nb, 0, this.data.tacticalPointMax);
		}

		int INodeTacticalPointCollectable.GetTacticalPoint ()
		{
			return this.data.tacticalPoint;
		}

		int INodeTacticalPointCollectable.GetTacticalPointMax ()
		{
			return this.data.tacticalPointMax;
		}

		IEnumerable<UnityEngine.Transform> INodeTacticalPointCollectable.GetHitPoints ()
		{
			foreach (UnityEngine.Transform point in this.Node.nodeRenderer.GetPoints("_HIT_"))
				yield return point;
		}

		bool INodeTacticalPointCollectable.IsProps ()
		{
			return false;
		}

		float INodeTacticalPointCollectable.GetVfxCollectSizeMultiplier()
		{
			return 1;
		}

		#endregion

		#region INodeHacker
		/// <summary>
		/// The hacker members return a circular target researcher with a maximum radius of 1.
		/// CanCollect is always true while Collect does nothing, and GetNbCollect and
		/// GetMaxCollectPerTurn return fixed constants.
		/// </summary>
		public Mechanicus.Dungeon.Helpers.ITargetResearcher GetTargetResearcher()
		{
			return new Mechanicus.Dungeon.Helpers.TargetResearcherCircle();
		}

		public float GetRadiusMax()
		{
			return 1f;
		}

		public INodeControllable GetINodeControllable()
		{
			return this;
		}

		public bool CanCollect()
		{
			return true;
		}

		public void Collect(int nb)
		{
			//cthan can't be capture
		}

		public int GetNbCollect()
		{
			return 1000;
		}

		public void ResetCollect()
		{
		}

		public int GetMaxCollectPerTurn()
		{
			return 10000;
		}
		#endregion

		/// <summary>
		/// Returns a load task specific to the C'tan, built around this node.
		/// </summary>
		protected override Mechanicus.Dungeon.Blackbox.Tasks.ITaskLoadData GetLoadTask()
		{
			return new Mechanicus.Dungeon.Blackbox.Tasks.TaskLoadDataNodeNecronCtan(this);
		}

		#region IFmodAttachable
		/// <summary>
		/// These explicit accessors pass subscriptions through to the private OnUpdate event, so
		/// the FMOD wrapper gets the per-frame calls from Update.
		/// </summary>
		event System.Action<float> ZenveVik.Utils.Fmod.IFmodAttachable.OnUpdate
		{
			add
			{
				this.OnUpdate += value;
			}
			remove
			{
				this.OnUpdate -= value;
			}
		}

		/// <summary>
		/// Gives the sound wrapper the node's current world position.
		/// </summary>
		UnityEngine.Vector3 ZenveVik.Utils.Fmod.IFmodAttachable.GetPosition()
		{
			return this.transform.position;
		}
		#endregion
	}
}
