/*
 * Adapts a controllable dungeon unit to the destroyable, buffable and tactical-point-collectable
 * interfaces and attaches a jetpack trail effect to its model. Initialize first initializes the
 * data, then spawns the trail under a named renderer point and hides that point. RefreshSearch and
 * Despawn add the node to and remove it from the same three Search lists. Most interface members
 * forward to the serializable data class, which holds a name key, a one-point tactical pool and
 * buffs.
 */
using System.Collections.Generic;
using System.Linq;
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Config;

using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
	public sealed class NodeNecronPraetorianPc : NodeControllable<NodeNecronPraetorianPcData, Mechanicus.Data.Entities.NecronPraetorianPc, Mechanicus.Data.Entities.NecronPraetorianPcDataBase, NodeNecronPraetorianPc>, INodeDestroyable, INodeBuffable, INodeTacticalPointCollectable
	{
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

		/// <summary>
		/// The data is initialized before the effect is spawned. Each call to this method
		/// instantiates another trail.
		/// </summary>
		protected override void Initialize()
		{
			data.Initialize(this);

			// Parents the trail prefab taken from the VFXLibrary asset to the jetpack point and
			// zeroes its local position, so it sits exactly on that point.
			var vfx = GameObject.Instantiate(AssetLibrary.Get<VFXLibrary>().jetpackTrail, Node.nodeRenderer.GetPoint("POINT_VFX_PRAETORIAN_JETPACK"));
			vfx.transform.localPosition = Vector3.zero;
			// Deactivating the parent point also hides the child trail until something activates
			// the point again.
			Node.nodeRenderer.GetPoint("POINT_VFX_PRAETORIAN_JETPACK").gameObject.SetActive(false);
		}

		/// <summary>
		/// This unit only gives up tactical points and never spends them.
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
		/// Allows a single revival: after Revive raises revivedTimes above 0 this is false, and
		/// before that isRevivable decides.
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
		/// Only increments the counter; nothing here restores life.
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

		IEnumerable<Transform> INodeDestroyable.GetHitPoints()
		{
			foreach (Transform point in Node.nodeRenderer.GetPoints("_HIT_"))
			{
				yield return point;
			}
		}

		/// <summary>
		/// LINQ First throws InvalidOperationException if the renderer returns no "_HIT_" points.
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
		/// Mirrors INodeControllable.IsActive, and assignments to this property are discarded.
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
		/// Collectable only at exactly 0 health with points left: 0 health and 1 point returns
		/// true, and 0 health with 0 points returns false.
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

		/// <summary>
		/// The ceiling is the current value, so the pool can only fall: Clamp(1 - 3, 0, 1) = 0,
		/// while a negative nb leaves it as it was.
		/// </summary>
		void INodeTacticalPointCollectable.Collect(int nb)
		{
			data.tacticalPoint = Mathf.Clamp(data.tacticalPoint - nb, 0, data.tacticalPoint);
		}

        /// <summary>
        /// Restores points up to tacticalPointMax, e.g. 0 + 4 clamped to [0, 1] gives 1.
        /// </summary>
        public void Refill(int nb)
        {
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
	}
}

namespace Mechanicus.Dungeon.Entities
{
	[System.Serializable]
	public class NodeNecronPraetorianPcData : NodeControllableData<Mechanicus.Data.Entities.NecronPraetorianPcDataBase, NodeNecronPraetorianPc, Mechanicus.Data.Entities.NecronPraetorianPc, NodeNecronPraetorianPcData>
	{
		private string unitName;

		public int tacticalPointMax;
		public int tacticalPoint;

		public BuffContainer buffs = new BuffContainer();

		/// <summary>
		/// Only unitName is copied into the new instance here.
		/// </summary>
		protected override void Inject(NodeNecronPraetorianPcData oldData, NodeNecronPraetorianPcData newData)
		{
			newData.unitName = oldData.unitName;
		}

		/// <summary>
		/// Copies the name key from the entity's base data and fills the pool to one point out of
		/// one.
		/// </summary>
		public override void Setup(Mechanicus.Data.Entities.NecronPraetorianPc entity)
		{
			base.Setup(entity);
			unitName = entity.baseData.unitName;
			tacticalPoint = 1;
			tacticalPointMax = 1;
		}

		/// <summary>
		/// A new BuffContainer replaces the field-initialized one, which clears any prior buffs.
		/// </summary>
		public override void Initialize(NodeNecronPraetorianPc node)
		{
			base.Initialize(node);
			buffs = new BuffContainer();
		}

		/// <summary>
		/// Looks up unitName as an I2 Localization key and returns its translation.
		/// </summary>
		public string GetName()
		{
			string nameKey = unitName;
			return I2.Loc.LocalizationManager.GetTranslation(nameKey, true, 0, true, false, null, null);
		}
	}
}
