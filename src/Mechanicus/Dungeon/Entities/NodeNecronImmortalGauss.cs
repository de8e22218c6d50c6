/*
 * Runs a Gauss immortal unit with no effects or sounds of its own. The node registers in the
 * buffable, destroyable and tactical-point search lists on RefreshSearch and leaves them on
 * Despawn. The interface members mostly forward to its NodeNecronImmortalGaussData, so life,
 * armor, revive count and tactical points all live in the data. Death and revival only change the
 * revive counter, and kill and disintegrate use the default actions.
 */
using System.Collections.Generic;
using System.Linq;
using ZenveVik.AssetLibrary;
using ZenveVik.Engine3D;
using ZenveVik.Utils;
using ZenveVik.Utils.Fmod;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public sealed class NodeNecronImmortalGauss : NodeControllable<NodeNecronImmortalGaussData, NecronImmortalGauss, NecronImmortalGaussDataBase, NodeNecronImmortalGauss>, INodeDestroyable, INodeBuffable, INodeTacticalPointCollectable, INodeNoospherable
    {
        /// <summary>
        /// The base refresh runs before the node joins the three search lists that Despawn removes
        /// it from.
        /// </summary>
        public override void RefreshSearch()
        {
            base.RefreshSearch();

            INodeBuffables.Add(this);
            INodeDestroyables.Add(this);
            INodeTacticalPointCollectables.Add(this);
        }

        /// <summary>
        /// Nothing to create before initialization; this unit builds no sound instances.
        /// </summary>
        protected override void Prepare()
        {

        }

        /// <summary>
        /// Gives the data a fresh buff container bound to this node.
        /// </summary>
        protected override void Initialize()
        {
            data.Initialize(this);
        }

        #region NODE ABSTRACT

        protected override bool CanUseTacticalPoint()
        {
            return false;
        }

        /// <summary>
        /// Removes the node from the same three lists RefreshSearch filled.
        /// </summary>
        protected override void Despawn()
        {
            INodeBuffables.Remove(this);
            INodeDestroyables.Remove(this);
            INodeTacticalPointCollectables.Remove(this);
        }

        #endregion

        #region Destroyable interface

        /// <summary>
        /// Name, life, armor and flags below are read from the data object. Only the random damage
        /// comes from the entity's base data.
        /// </summary>
        string INodeDestroyable.GetName()
        {
            return data.GetName();
        }

        EntityLife INodeDestroyable.GetLife()
        {
            return data.life;
        }

        bool INodeDestroyable.IsDestroyable()
        {
            return data.isActive;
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

        /// <summary>
        /// Allows one revive at most. After one Revive, revivedTimes is 1, so this returns false.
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
        /// Only counts the revive. No visual or list state changes here.
        /// </summary>
        void INodeDestroyable.Revive()
        {
            data.revivedTimes++;
        }

        /// <summary>
        /// Nothing to clean up on death for this unit.
        /// </summary>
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

        /// <summary>
        /// Passes the countdown straight through to the data.
        /// </summary>
        int INodeDestroyable.ReviveCountdown
        {
            get { return data.reviveCountdown; }
            set { data.reviveCountdown = value; }
        }

        /// <summary>
        /// Yields lazily from the renderer's "_HIT_" points, looked up again on each enumeration.
        /// </summary>
        IEnumerable<Transform> INodeDestroyable.GetHitPoints()
        {
            foreach (Transform point in this.Node.nodeRenderer.GetPoints("_HIT_"))
            {
                yield return point;
            }
        }

        /// <summary>
        /// Takes the first "_HIT_" point. First throws InvalidOperationException when there are
        /// none.
        /// </summary>
        Transform INodeDestroyable.GetDefaultHitPoint()
        {
            return ((INodeDestroyable)this).GetHitPoints().First();
        }

        #region Actions

        /// <summary>
        /// There is no disintegrated task; kill and disintegrate use the default actions.
        /// </summary>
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

        #endregion

        #endregion

        #region Buffable interface

        BuffContainer INodeBuffable.GetBuffs()
        {
            return data.buffs;
        }

        #endregion

        #region TacticalPoint interface

        /// <summary>
        /// The getter mirrors the controllable's active state. Assignments are ignored.
        /// </summary>
        bool INodeTacticalPointCollectable.Active
        {
            get
            {
                return ((INodeControllable)this).IsActive();
            }
            set
            {
            }
        }

        void INodeTacticalPointCollectable.Reset()
        {
        }

        /// <summary>
        /// Collectable only when health is exactly 0 and the pool is not empty.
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
        /// Never raises the pool. At 1 point, nb 2 gives -1, clamped to 0, and nb -3 gives 4,
        /// clamped back to 1.
        /// </summary>
        void INodeTacticalPointCollectable.Collect(int nb)
        {
            data.tacticalPoint = Mathf.Clamp(data.tacticalPoint - nb, 0, data.tacticalPoint);
        }

        /// <summary>
        /// Capped at tacticalPointMax. From 0 of max 1, Refill(3) gives 1.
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

        IEnumerable<Transform> INodeTacticalPointCollectable.GetHitPoints()
        {
            foreach (Transform point in this.Node.nodeRenderer.GetPoints("_HIT_"))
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
            return 1f;
        }

        #endregion
    }
}
