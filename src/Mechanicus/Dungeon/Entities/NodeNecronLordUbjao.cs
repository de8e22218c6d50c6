/*
 * Adapts a controllable dungeon unit so it can be destroyed, buffed and drained of tactical
 * points, and keeps its state in a serializable data class: the name key, the point counters, the
 * buffs, an activation flag and the identifiers of dead flayed ones. RefreshSearch adds the node
 * to three Search lists and Despawn removes it from the same three, so the two must stay paired.
 * Nearly every interface member reads from or writes to the data object. Setup gives that object
 * its values, and the node's Initialize forwards to the data's Initialize.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Config;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
	public sealed class NodeNecronLordUbjao : NodeControllable<NodeNecronLordUbjaoData, Mechanicus.Data.Entities.NecronLordUbjao, Mechanicus.Data.Entities.NecronLordUbjaoDataBase, NodeNecronLordUbjao>, INodeDestroyable, INodeBuffable, INodeTacticalPointCollectable, INodeHacker
	{
		/// <summary>
		/// Base registration runs first, then the node joins the buffable, destroyable and
		/// tactical-point lists that Despawn later empties of it.
		/// </summary>
		public override void RefreshSearch()
		{
			base.RefreshSearch();
			Search.INodeBuffables.Add(this);
			Search.INodeDestroyables.Add(this);
			Search.INodeTacticalPointCollectables.Add(this);
		}

		protected override void Prepare()
		{
		}
		protected override void Initialize()
		{
			data.Initialize(this);
		}

		/// <summary>
		/// The unit never spends tactical points itself; it only gives them up through the
		/// collectable members below.
		/// </summary>
		protected override bool CanUseTacticalPoint()
		{
			return false;
		}

		protected override void Despawn()
		{
			Search.INodeBuffables.Remove(this);
			Search.INodeDestroyables.Remove(this);
			Search.INodeTacticalPointCollectables.Remove(this);
		}

		string INodeDestroyable.GetName()
		{
			return data.GetName();
		}

		EntityLife INodeDestroyable.GetLife()
		{
			return data.life;
		}

		int INodeDestroyable.GetRandomHpDamageWhenInit()
		{
			return data.entity.baseData.randomHpDamage;
		}

		int INodeDestroyable.GetArmorWhenInit()
		{
			return data.GetArmor();
		}

		EntityControllableDataBase.ARMOR_TYPE INodeDestroyable.GetArmorTypeWhenInit()
		{
			return data.GetArmorType();
		}

		bool INodeDestroyable.IsDestroyable()
		{
			return data.isActive;
		}

		/// <summary>
		/// Allows a single revival: once Revive has raised revivedTimes to 1 this returns false
		/// whatever isRevivable says, and before that the data flag decides.
		/// </summary>
		bool INodeDestroyable.IsReviveable()
		{
			if (data.revivedTimes > 0)
			{
				return false;
			}

			return data.isRevivable;
		}

		bool INodeDestroyable.IsMetalic()
		{
			return data.isMetalic;
		}

		bool INodeDestroyable.HasBlood()
		{
			return data.hasBlood;
		}

		/// <summary>
		/// Only increments revivedTimes; nothing here restores life or reactivates the unit.
		/// </summary>
		void INodeDestroyable.Revive()
		{
			data.revivedTimes++;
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
			return data.revivedTimes;
		}

		int INodeDestroyable.ReviveCountdown
		{
			get
			{
				return data.reviveCountdown;
			}
			set
			{
				data.reviveCountdown = value;
			}
		}

		/// <summary>
		/// Lazy iterator: the renderer is only queried when enumeration starts, and each point it
		/// returns for "_HIT_" is passed through.
		/// </summary>
		IEnumerable<Transform> INodeDestroyable.GetHitPoints()
		{
			foreach (Transform point in Node.nodeRenderer.GetPoints("_HIT_"))
			{
				yield return point;
			}
		}

		/// <summary>
		/// LINQ First throws InvalidOperationException on an empty sequence, so the model must
		/// supply at least one "_HIT_" point.
		/// </summary>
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
			return new ActionINodeDestroyableKilledDefault(this);
		}

		ActionINodeDestroyableDisintegrate INodeDestroyable.GetActionDisintegrate()
		{
			return new ActionINodeDestroyableDisintegrateDefault(this);
		}

		BuffContainer INodeBuffable.GetBuffs()
		{
			return data.buffs;
		}
		#region INodeTacticalPointCollectable
		/// <summary>
		/// The getter mirrors the controllable's active state and the setter discards its value, so
		/// assigning Active has no effect.
		/// </summary>
		bool INodeTacticalPointCollectable.Active
		{
			get
			{
				return (this as INodeControllable).IsActive();
			}
			set
			{
			}
		}

		void INodeTacticalPointCollectable.Reset()
		{
		}

		/// <summary>
		/// Both conditions must hold: health exactly 0 and a nonzero pool. A unit at 3 health
		/// returns false, and so does one at 0 health whose pool is already 0.
		/// </summary>
		bool INodeTacticalPointCollectable.CanBeCollected()
		{
			if (data.life.Get(EntityLife.TYPE.HEALTH) != 0)
			{
				return false;
			}
			if (data.tacticalPoint == 0)
			{
				return false;
			}
			return true;
		}

		void INodeTacticalPointCollectable.Collect(int nb)
		{
			// The ceiling is the current value, so Collect can only lower the pool: with 1 point,
			// nb 3 gives Clamp(-2, 0, 1) = 0, and nb -2 gives Clamp(3, 0, 1) = 1, unchanged.
			data.tacticalPoint = Mathf.Clamp(data.tacticalPoint - nb, 0, data.tacticalPoint);
		}

        public void Refill(int nb)
        {
			// Adds points back but caps them at tacticalPointMax: 0 + 5 clamped to [0, 1] gives 1.
			data.tacticalPoint = Mathf.Clamp(data.tacticalPoint + nb, 0, data.tacticalPointMax);
        }

		int INodeTacticalPointCollectable.GetTacticalPoint()
		{
			return data.tacticalPoint;
		}

		int INodeTacticalPointCollectable.GetTacticalPointMax()
		{
			return data.tacticalPointMax;
		}

		System.Collections.Generic.IEnumerable<UnityEngine.Transform> INodeTacticalPointCollectable.GetHitPoints()
		{
			foreach (Transform point in Node.nodeRenderer.GetPoints("_HIT_"))
			{
				yield return point;
			}
		}

		bool INodeTacticalPointCollectable.IsProps()
		{
			return false;
		}

        float INodeTacticalPointCollectable.GetVfxCollectSizeMultiplier()
        {
			return 1;
        }

        #endregion

        /// <summary>
        /// Builds a new TargetResearcherCircle on each call. The public members after it return
        /// fixed values, and Collect and ResetCollect do nothing.
        /// </summary>
        public ITargetResearcher GetTargetResearcher()
		{
			return new TargetResearcherCircle();
		}

		public float GetRadiusMax()
		{
			return 1;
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
	}
}

namespace Mechanicus.Dungeon.Entities
{
	/// <summary>
	/// Holds everything the node reads and writes, so any state change for this unit goes through
	/// these fields.
	/// </summary>
	[Serializable]
	public class NodeNecronLordUbjaoData : NodeControllableData<Mechanicus.Data.Entities.NecronLordUbjaoDataBase, NodeNecronLordUbjao, Mechanicus.Data.Entities.NecronLordUbjao, NodeNecronLordUbjaoData>
	{
		private string unitName;

		public int tacticalPointMax;
		public int tacticalPoint;
        public int tauntIndex;
        public bool isActivated;
        public int nbDeadFlayedOne = 0;

        [SerializeField] private HashSet<Guid> flayedDeadGuids;

        public BuffContainer buffs = new BuffContainer();

		/// <summary>
		/// Only the private name key is carried from the old instance to the new one here.
		/// </summary>
		protected override void Inject(NodeNecronLordUbjaoData oldData, NodeNecronLordUbjaoData newData)
		{
			newData.unitName = oldData.unitName;
		}

		/// <summary>
		/// The pool starts full at one point out of one, so a single collection of 1 or more
		/// empties it. isActivated is copied from the entity.
		/// </summary>
		public override void Setup(Mechanicus.Data.Entities.NecronLordUbjao entity)
		{
			base.Setup(entity);
			unitName = entity.baseData.unitName;
			tacticalPoint = 1;
			tacticalPointMax = 1;
			isActivated = entity.isActivated;
		}

		/// <summary>
		/// Replaces the container built by the field initializer, so any buffs held before
		/// Initialize are dropped.
		/// </summary>
		public override void Initialize(NodeNecronLordUbjao node)
		{
			base.Initialize(node);
			buffs = new BuffContainer();
		}

		/// <summary>
		/// Uses unitName as the I2 Localization key and returns the translation for it.
		/// </summary>
		public string GetName()
		{
			string nameKey = unitName;
			return I2.Loc.LocalizationManager.GetTranslation(nameKey, true, 0, true, false, null, null);
		}

        /// <summary>
        /// The set is created on first use. Keying it by the node's Guid means that recording the
        /// same flayed one twice leaves only one entry.
        /// </summary>
        public void AddDeadFlayedOne(NodeNecronFlayedOne flayedOne)
        {
            if (flayedDeadGuids == null) flayedDeadGuids = new HashSet<Guid>();

            flayedDeadGuids.Add(flayedOne.Node.UniqueId.GetGuid());
        }

        /// <summary>
        /// If the set was never created, no death has been recorded, so the method returns false
        /// instead of dereferencing null.
        /// </summary>
        public bool HasFlayedOneDead(NodeNecronFlayedOne flayedOne)
        {
            if (flayedDeadGuids == null) return false;

            if (flayedDeadGuids.Contains(flayedOne.Node.UniqueId.GetGuid()))
                return true;

            return false;
        }
    }
}
