/*
 * A moveable fireball node registered as destroyable and buffable, but not as a source of tactical
 * points. RefreshSearch and Despawn add it to and remove it from the two Search lists. A looping
 * presence sound is created in Prepare, started in Initialize, follows the node through the
 * per-frame OnUpdate event, and is stopped in OnDestroy. Destroyable queries are forwarded to its
 * data, while killing and loading use actions and tasks specific to the fireball.
 */
using System.Collections.Generic;
using System.Linq;

namespace Mechanicus.Dungeon.Entities
{
	public sealed class NodeNecronCtanFireballMoveable : NodeControllable<NodeNecronCtanFireballMoveableData, Mechanicus.Data.Entities.NecronCtanFireballMoveable, Mechanicus.Data.Entities.NecronCtanFireballMoveableDataBase, NodeNecronCtanFireballMoveable>, INodeDestroyable, INodeBuffable, ZenveVik.Utils.Fmod.IFmodAttachable
	{
		public ZenveVik.Utils.Fmod.FmodEventInstance sfxPresenceEvent;
		/// <summary>
		/// Private event behind the IFmodAttachable.OnUpdate accessors.
		/// </summary>
		event System.Action<float> OnUpdate;

		#region Update
		void Update()
		{
			// Skips the call when nothing has subscribed; otherwise it passes the frame's delta
			// time.
			if (this.OnUpdate != null)
				this.OnUpdate(UnityEngine.Time.deltaTime);
		}
		#endregion

		public override void RefreshSearch ()
		{
			base.RefreshSearch ();

			Mechanicus.Dungeon.Config.Search.INodeBuffables.Add(this);
			Mechanicus.Dungeon.Config.Search.INodeDestroyables.Add(this);
		}

		protected override void Prepare ()
		{
			// Created here so that Initialize can start it; if it is missing, the null checks skip
			// Start and Stop.
			this.sfxPresenceEvent = new ZenveVik.Utils.Fmod.FmodEventInstance(
				"event:/ANIMATIONS_PERSONNAGES/FIREBALL_MOVEABLE/M_Anim_FireballMoveable_Loop_presence", this);
		}

		protected override void Initialize ()
		{
			this.data.Initialize(this);

			if (this.sfxPresenceEvent != null)
				this.sfxPresenceEvent.Start(1);
		}

		/// <summary>
		/// The fireball never spends tactical points.
		/// </summary>
		protected override bool CanUseTacticalPoint()
		{
			return false;
		}

		/// <summary>
		/// Removes the node from the same two lists that RefreshSearch fills; there is no tactical
		/// point list to leave.
		/// </summary>
		protected override void Despawn ()
		{
			Mechanicus.Dungeon.Config.Search.INodeBuffables.Remove(this);
			Mechanicus.Dungeon.Config.Search.INodeDestroyables.Remove(this);
		}

		protected override void OnDestroy()
		{
			// The base cleanup runs first, and then the sound is stopped with an argument of 0.3,
			// compared with 2 for the C'tan.
			base.OnDestroy();

			//destroy fireball sound
			if (this.sfxPresenceEvent != null)
				this.sfxPresenceEvent.Stop(0.3f);
		}

		#region INodeDestroyable
		string INodeDestroyable.GetName()
		{
			return this.data.GetName();
		}

		Mechanicus.Data.Entities.EntityLife INodeDestroyable.GetLife()
		{
			return this.data.life;
		}

		/// <summary>
		/// Depends only on isActive; unlike the C'tan, there is no activation gate.
		/// </summary>
		bool INodeDestroyable.IsDestroyable()
		{
			return this.data.isActive;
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
		/// At most one revival is allowed, because revivedTimes above 0 blocks any further one.
		/// </summary>
		bool INodeDestroyable.IsReviveable()
		{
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
		/// Takes the first _HIT_ point; LINQ First throws InvalidOperationException if the renderer
		/// yields none.
		/// </summary>
		UnityEngine.Transform INodeDestroyable.GetDefaultHitPoint()
		{
			return (((INodeDestroyable)this).GetHitPoints()).First();
		}

		Mechanicus.Dungeon.Blackbox.Tasks.ITaskINodeDestroyable INodeDestroyable.GetTaskDisintegrated()
		{
			return null;
		}

		Mechanicus.Dungeon.Blackbox.Actions.ActionINodeDestroyableKilled INodeDestroyable.GetActionKill()
		{
			// Killing uses an action specific to the moveable fireball, not the default one.
			return new Mechanicus.Dungeon.Blackbox.Actions.ActionNodeNecronCtanFireballMoveableKilled(this);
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

		/// <summary>
		/// Returns a load task specific to this fireball node.
		/// </summary>
		protected override Mechanicus.Dungeon.Blackbox.Tasks.ITaskLoadData GetLoadTask()
		{
			return new Mechanicus.Dungeon.Blackbox.Tasks.TaskLoadDataNodeNecronCtanFireballMoveable(this);
		}

		#region IFmodAttachable
		/// <summary>
		/// Forwards FMOD subscriptions to the private event that Update raises.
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

		UnityEngine.Vector3 ZenveVik.Utils.Fmod.IFmodAttachable.GetPosition()
		{
			return this.transform.position;
		}
		#endregion
	}
}
