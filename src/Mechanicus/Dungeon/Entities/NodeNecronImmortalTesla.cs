/*
 * Holds the runtime data and scene node for the NecronImmortalTesla unit. Setup copies the unit's
 * localization key from the entity's base data and gives it one tactical point out of one.
 * Initialize, which the node reaches through data.Initialize, replaces the buff container with an
 * empty one. RefreshSearch adds the node to the buffable, destroyable and
 * tactical-point-collectable search lists, and Despawn removes it from those same three. The
 * interface members read or change the data object, and the unit's single tactical point can be
 * collected once its health is exactly zero.
 */
using UnityEngine;
using System.Collections.Generic;
using Mechanicus.Dungeon.Config;
using System.Linq;
using Mechanicus.Data;
using Mechanicus.Data.Entities;
using System;
using UnityEngine.Events;
using Sirenix.OdinInspector;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using BehaviorDesigner.Runtime;
using Mechanicus.Dungeon.Data.Skills;

namespace Mechanicus.Dungeon.Entities
{
    /// <summary>
    /// Per-node state for the unit. Life, armor, activity and the revive counters are members
    /// inherited from the base; this class adds the name key, the tactical points and the buffs.
    /// </summary>
    [System.Serializable]
    public class NodeNecronImmortalTeslaData : NodeControllableData<NecronImmortalTeslaDataBase, NodeNecronImmortalTesla, NecronImmortalTesla, NodeNecronImmortalTeslaData>
    {
        #region fields
        // unit infos
        string unitName;

        // tactical points
        public int tacticalPointMax = 0;
        /// <summary>
        /// tacticalPoint is the remaining count. Both fields start at 0 and become 1 in Setup.
        /// Collect and Refill keep the count at zero or above.
        /// </summary>
        public int tacticalPoint = 0;

        // buffs
        [InfoBox("DEBUG")]
        public BuffContainer buffs = new BuffContainer();
        #endregion

        #region setup
        /// <summary>
        /// This override copies only unitName when one data object replaces another. Tactical
        /// points and buffs on newData keep the values newData already holds.
        /// </summary>
        protected override void Inject(NodeNecronImmortalTeslaData oldData, NodeNecronImmortalTeslaData newData)
        {
            newData.unitName = oldData.unitName;
        }
        /// <summary>
        /// The base setup runs first, then the name key is read from the entity's base data. Setup
        /// always sets the current and maximum tactical points to 1, whatever they held before.
        /// </summary>
        public override void Setup(NecronImmortalTesla entity)
        {
            // setup base entity
            base.Setup(entity);

            // setup unit infos
            unitName = entity.baseData.unitName;

            // tactical points
            tacticalPoint = 1;
            tacticalPointMax = 1;
        }
        /// <summary>
        /// The buff container is replaced after base initialization, so any buff added before
        /// Initialize is discarded.
        /// </summary>
        public override void Initialize(NodeNecronImmortalTesla node)
        {
            // initialize base entity
            base.Initialize(node);

            // initialize buffs 
            buffs = new BuffContainer();
        }
        #endregion

        public string GetName()
        {
            // The key is translated again on each call, so the returned text follows the language
            // that is active at that moment.
            return I2.Loc.LocalizationManager.GetTranslation(unitName);
        }
    }

    public sealed class NodeNecronImmortalTesla : NodeControllable<NodeNecronImmortalTeslaData, NecronImmortalTesla, NecronImmortalTeslaDataBase, NodeNecronImmortalTesla>,
        INodeDestroyable,
        INodeBuffable,
        INodeTacticalPointCollectable
    {
        /// <summary>
        /// The base registration runs first. Despawn removes the node from these same three lists,
        /// so change both methods together when adding or dropping an interface.
        /// </summary>
        public override void RefreshSearch()
        {
            base.RefreshSearch();

            // search
            Search.INodeBuffables.Add(this);
            Search.INodeDestroyables.Add(this);
            Search.INodeTacticalPointCollectables.Add(this);
        }
        protected override void Prepare()
        {
        }
        protected override void Initialize()
        {
            // Passes the node to its data, which runs base initialization and resets the buffs.
            data.Initialize(this);
        }
        protected override bool CanUseTacticalPoint()
        {
            // The unit carries a tactical point for others to collect but cannot spend one itself.
            return false;
        }
        protected override void Despawn()
        {
            // remove search
            Search.INodeBuffables.Remove(this);
            Search.INodeDestroyables.Remove(this);
            Search.INodeTacticalPointCollectables.Remove(this);
        }

        // INodeDestroyable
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
            // The unit is reported as destroyable exactly while its data is active.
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
        bool INodeDestroyable.IsReviveable()
        {
            // Allows at most one revive. After Revive raises revivedTimes to 1, this returns false
            // even if isRevivable is still set.
            if (data.revivedTimes > 0) return false;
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
        void INodeDestroyable.Revive()
        {
            // Only the counter changes here; life is not restored by this method.
            data.revivedTimes += 1;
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

        int INodeDestroyable.ReviveCountdown { get { return data.reviveCountdown; } set { data.reviveCountdown = value; } }

        IEnumerable<Transform> INodeDestroyable.GetHitPoints()
        {
            // This is a lazy iterator. The renderer is asked for its "_HIT_" points only when a
            // caller enumerates, and again on every new enumeration.
            foreach (Transform point in Node.nodeRenderer.GetPoints("_HIT_"))
            { yield return point; }
        }
        Transform INodeDestroyable.GetDefaultHitPoint()
        {
            // Enumerable.First throws InvalidOperationException if the renderer returns no hit
            // points.
            return (this as INodeDestroyable).GetHitPoints().First();
        }

        ITaskINodeDestroyable INodeDestroyable.GetTaskDisintegrated()
        {
            // Callers receive no disintegration task for this unit.
            return null;
        }
        ActionINodeDestroyableKilled INodeDestroyable.GetActionKill()
        {
            // A new default kill action, bound to this node, is created on each call.
            return new ActionINodeDestroyableKilledDefault(this);
        }
        ActionINodeDestroyableDisintegrate INodeDestroyable.GetActionDisintegrate()
        {
            return new ActionINodeDestroyableDisintegrateDefault(this);
        }

        // INodeBuffable
        BuffContainer INodeBuffable.GetBuffs()
        {
            return data.buffs;
        }

        // INodeTacticalPointCollectable
        bool INodeTacticalPointCollectable.Active { get { return (this as INodeControllable).IsActive(); } set { } }
        /// <summary>
        /// The Active property above reads IsActive and ignores any assignment. Reset leaves the
        /// tactical points untouched.
        /// </summary>
        void INodeTacticalPointCollectable.Reset()
        {
        }
        bool INodeTacticalPointCollectable.CanBeCollected()
        {
            // Example: health 0 with 1 point returns true; health 5 returns false; health 0 with 0
            // points returns false.
            if (data.life.Get(EntityLife.TYPE.HEALTH) != 0) return false;
            if (data.tacticalPoint == 0) return false;

            return true;
        }
        void INodeTacticalPointCollectable.Collect(int nb)
        {
            // The upper bound is the current value, so Collect can never raise the count. With 1
            // point: Collect(1) gives 0, Collect(3) gives -2 and clamps to 0, and Collect(-2)
            // gives 3 and clamps back to 1.
            data.tacticalPoint = Mathf.Clamp(data.tacticalPoint - nb, 0, data.tacticalPoint);
        }
        public void Refill(int nb)
        {
            // Refill is public and not part of the interface. The result is capped at
            // tacticalPointMax: 0 + 5 clamps to 1, and a sum below zero clamps to 0.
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
            // Uses the same lazy "_HIT_" lookup as the destroyable hit points.
            foreach (Transform point in Node.nodeRenderer.GetPoints("_HIT_")) { yield return point; }
        }
        bool INodeTacticalPointCollectable.IsProps()
        {
            return false;
        }
        float INodeTacticalPointCollectable.GetVfxCollectSizeMultiplier()
        {
            return 1.0f;
        }
    }
}
