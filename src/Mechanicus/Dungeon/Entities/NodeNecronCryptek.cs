/*
 * Makes a Necron Cryptek node searchable as a destroyable, buffable target and as a source of
 * tactical points, with its state kept in NodeNecronCryptekData. RefreshSearch adds it to three
 * shared Search lists and Despawn removes it from the same three, so the two must stay paired.
 * Life, armour, revive bookkeeping and tactical points are forwarded to the data object, while
 * kill and disintegrate use the default actions. The node cannot spend tactical points itself;
 * other code collects them from it once its health is zero.
 */
using System.Collections.Generic;
using System.Linq;

namespace Mechanicus.Dungeon.Entities
{
	public sealed class NodeNecronCryptek : NodeControllable<NodeNecronCryptekData, Mechanicus.Data.Entities.NecronCryptek, Mechanicus.Data.Entities.NecronCryptekDataBase, NodeNecronCryptek>, INodeDestroyable, INodeBuffable, INodeTacticalPointCollectable
	{
		public override void RefreshSearch ()
		{
			base.RefreshSearch ();

			Mechanicus.Dungeon.Config.Search.INodeBuffables.Add(this);
			Mechanicus.Dungeon.Config.Search.INodeDestroyables.Add(this);

			Mechanicus.Dungeon.Config.Search.INodeTacticalPointCollectables.Add(this);
		}

		protected override void Prepare ()
		{
		}

		protected override void Initialize ()
		{
			this.data.Initialize(this);
		}

		/// <summary>
		/// Returning false stops this unit from spending tactical points, though its points can
		/// still be collected through INodeTacticalPointCollectable.
		/// </summary>
		protected override bool CanUseTacticalPoint()
		{
			return false;
		}

		protected override void Despawn ()
		{
			Mechanicus.Dungeon.Config.Search.INodeBuffables.Remove(this);
			Mechanicus.Dungeon.Config.Search.INodeDestroyables.Remove(this);

			Mechanicus.Dungeon.Config.Search.INodeTacticalPointCollectables.Remove(this);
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

		bool INodeDestroyable.IsDestroyable()
		{
			return this.data.isActive;
		}

		/// <summary>
		/// A unit revives at most once: after the first Revive increments revivedTimes, this
		/// returns false whatever isRevivable says.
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

		public UnityEngine.Transform GetDefaultHitPoint()
		{
			// Takes the first _HIT_ point the renderer yields; LINQ First throws
			// InvalidOperationException when there are none.
			return (((INodeDestroyable)this).GetHitPoints()).First();
		}

		Mechanicus.Dungeon.Blackbox.Tasks.ITaskINodeDestroyable INodeDestroyable.GetTaskDisintegrated()
		{
			return null;
		}

		Mechanicus.Dungeon.Blackbox.Actions.ActionINodeDestroyableKilled INodeDestroyable.GetActionKill()
		{
			return new Mechanicus.Dungeon.Blackbox.Actions.ActionINodeDestroyableKilledDefault(this);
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
				// The getter reports the controllable's active state, and the setter ignores
				// writes, so Active cannot be changed through this interface.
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
		/// Points can be collected only when health is exactly zero and at least one point is left;
		/// with the one point Setup gives, a single collect empties it.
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
			// The upper bound is the current value, so a negative nb cannot raise the total; from
			// 1 point, Collect(1) gives 0 and Collect(5) clamps -4 up to 0.
			this.data.tacticalPoint = UnityEngine.Mathf.Clamp(this.data.tacticalPoint - nb, 0, this.data.tacticalPoint);
		}

		public void Refill(int nb)
		{
			// Adds points up to tacticalPointMax: from 0 with a max of 1, Refill(3) gives 1, and a
			// negative nb cannot take the total below 0.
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

		/// <summary>
		/// Yields the same renderer _HIT_ points that GetHitPoints gives for INodeDestroyable.
		/// </summary>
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
	}
}
