/*
 * Provides the data record and scene node for the NecronLordMhelob entity, which can take damage,
 * carry buffs and give up one tactical point once its health reaches zero. Setup fills the data
 * from the entity. The node's Initialize then passes the node to the data, which swaps in a fresh
 * buff container. RefreshSearch adds the node to three Search lists and Despawn removes it from
 * the same three. Most interface members read or write data fields directly. The node never spends
 * tactical points itself; its single point can only be taken through the collectable interface.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.AssetLibrary;
using I2.Loc;
using Mechanicus.Data;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities {
    /// <summary>
    /// Per-node state stored with the node; tacticalPoint stays between 0 and tacticalPointMax
    /// through the node's Collect and Refill.
    /// </summary>
    [System.Serializable]
    public class NodeNecronLordMhelobData : NodeControllableData<
        NecronLordMhelobDataBase,
        NodeNecronLordMhelob,
        NecronLordMhelob,
        NodeNecronLordMhelobData
    > {
        /// <summary>
        /// Localization key read from the entity's base data in Setup; because it is private,
        /// Inject has to copy it across explicitly.
        /// </summary>
        private string unitName;
        public int tacticalPointMax;
        /// <summary>
        /// Points a harvester can still take: Setup sets it to 1, and CanBeCollected refuses once
        /// it reaches 0.
        /// </summary>
        public int tacticalPoint;
        public int tauntIndex;
        public bool isActivated;
        /// <summary>
        /// Initialize replaces this with a new, empty container, so the instance created here does
        /// not survive initialization.
        /// </summary>
        public BuffContainer buffs = new BuffContainer();

        protected override void Inject(NodeNecronLordMhelobData oldData, NodeNecronLordMhelobData newData) {
            // Only unitName is carried over; without this the new instance's GetName would
            // translate whatever key it already held.
            newData.unitName = oldData.unitName;
        }

        public override void Setup(NecronLordMhelob entity) {
            base.Setup(entity);
            unitName = entity.baseData.unitName;

            // Both start at 1, so the unit holds a single point that Refill can never push above
            // 1.
            tacticalPoint = 1;
            tacticalPointMax = 1;
            // Copies the entity's activation flag as it is at setup time; later changes on the
            // entity are not reflected here.
            isActivated = entity.isActivated;
        }

        public override void Initialize(NodeNecronLordMhelob node) {
            base.Initialize(node);
            // Any buffs held before initialization are dropped; INodeBuffable.GetBuffs on the node
            // returns this new instance.
            buffs = new BuffContainer();
        }

        public string GetName() {
            // The key is translated on every call, so the name follows the language that is active
            // at the time of the call.
            return LocalizationManager.GetTranslation(unitName);
        }
    }

    public sealed class NodeNecronLordMhelob :
        NodeControllable<
        NodeNecronLordMhelobData,
        NecronLordMhelob,
        NecronLordMhelobDataBase,
        NodeNecronLordMhelob>,
        INodeDestroyable,
        INodeBuffable,
        INodeTacticalPointCollectable {

        #region Implementations
        public override void RefreshSearch() {
            // The base registration runs first. The three lists filled here must match the three
            // emptied in Despawn, or the node stays findable after it despawns.
            base.RefreshSearch();

            Search.INodeBuffables.Add(this);
            Search.INodeDestroyables.Add(this);
            Search.INodeTacticalPointCollectables.Add(this);
        }

        protected override void Prepare() {
        }

        /// <summary>
        /// Hands this node to its data, which resets the buff container; Prepare above does
        /// nothing.
        /// </summary>
        protected override void Initialize() {
            data.Initialize(this);
        }

        protected override bool CanUseTacticalPoint() {
            // The unit never spends its own tactical points; its point only leaves through
            // INodeTacticalPointCollectable.Collect.
            return false;
        }

        protected override void Despawn() {
            Search.INodeBuffables.Remove(this);
            Search.INodeDestroyables.Remove(this);
            Search.INodeTacticalPointCollectables.Remove(this);
        }
        string INodeDestroyable.GetName() {
            return data.GetName();
        }

        EntityLife INodeDestroyable.GetLife() {
            return data.life;
        }

        int INodeDestroyable.GetRandomHpDamageWhenInit() {
            return data.entity.baseData.randomHpDamage;
        }

        int INodeDestroyable.GetArmorWhenInit() {
            return data.GetArmor();
        }

        EntityControllableDataBase.ARMOR_TYPE INodeDestroyable.GetArmorTypeWhenInit() {
            return data.GetArmorType();
        }

        bool INodeDestroyable.IsDestroyable() {
            return data.isActive;
        }

        bool INodeDestroyable.IsReviveable() {
            // After one Revive call revivedTimes is 1, and this returns false whatever isRevivable
            // says.
            if(data.revivedTimes > 0) {
                return false;
            }

            return data.isRevivable;
        }

        bool INodeDestroyable.IsMetalic() {
            return data.isMetalic;
        }

        bool INodeDestroyable.HasBlood() {
            return data.hasBlood;
        }

        void INodeDestroyable.Revive() {
            // Only increments the counter that IsReviveable and GetRevivedTimes read.
            data.revivedTimes++;
        }

        void INodeDestroyable.Die() { }

        bool INodeDestroyable.CanDespawn() {
            return true;
        }

        int INodeDestroyable.GetRevivedTimes() {
            return data.revivedTimes;
        }

        int INodeDestroyable.ReviveCountdown { 
            get {
                return data.reviveCountdown;
            }
            set {
                data.reviveCountdown = value;
            }
        }

        IEnumerable<Transform> INodeDestroyable.GetHitPoints() {
            // Yields the renderer's points tagged "_HIT_" lazily; the lookup runs when the
            // sequence is enumerated, not when this method is called.
            foreach(var point in Node.nodeRenderer.GetPoints("_HIT_")) {
                yield return point;
            }
        }

        Transform INodeDestroyable.GetDefaultHitPoint() {
            // First() throws InvalidOperationException if the renderer has no "_HIT_" points.
            return ((INodeDestroyable)this).GetHitPoints().First();
        }

        ITaskINodeDestroyable INodeDestroyable.GetTaskDisintegrated() {
            return null;
        }

        ActionINodeDestroyableKilled INodeDestroyable.GetActionKill() {
            return new ActionINodeDestroyableKilledDefault(this);
        }

        ActionINodeDestroyableDisintegrate INodeDestroyable.GetActionDisintegrate() {
            return new ActionINodeDestroyableDisintegrateDefault(this);
        }

        BuffContainer INodeBuffable.GetBuffs() { 
            return data.buffs;
        }
        #endregion
        #region ITacticalPointCollectable
        bool INodeTacticalPointCollectable.Active {
            get {
                // Mirrors the controllable's own active state; values assigned through the setter
                // are ignored.
                return ((INodeControllable)this).IsActive();
            }
            set {
                
            }
        }

        void INodeTacticalPointCollectable.Reset() {
        }

        bool INodeTacticalPointCollectable.CanBeCollected() {
            // Collection is allowed only at exactly zero health with a point left. Health 0 with
            // tacticalPoint 1 gives true; health 5, or tacticalPoint 0, gives false.
            if(data.life.Get(EntityLife.TYPE.HEALTH) != 0) {
                return false;
            }

            if(data.tacticalPoint == 0) {
                return false;
            }

            return true;
        }

        void INodeTacticalPointCollectable.Collect(int nb) {
            // The upper bound is the current value, so the count only falls. With 1 point,
            // Collect(1) gives Clamp(0,0,1)=0 and Collect(3) gives Clamp(-2,0,1)=0. A negative nb
            // leaves the count unchanged.
            data.tacticalPoint = Mathf.Clamp(data.tacticalPoint - nb,0,data.tacticalPoint);
        }

        public void Refill(int nb) {
            // Capped at tacticalPointMax: with max 1 and 0 points, Refill(5) gives Clamp(5,0,1)=1.
            data.tacticalPoint = Mathf.Clamp(data.tacticalPoint + nb,0,data.tacticalPointMax);
        }

        int INodeTacticalPointCollectable.GetTacticalPoint() {
            return data.tacticalPoint;
        }

        int INodeTacticalPointCollectable.GetTacticalPointMax() {
            return data.tacticalPointMax;
        }

        IEnumerable<Transform> INodeTacticalPointCollectable.GetHitPoints() {
            foreach(var point in Node.nodeRenderer.GetPoints("_HIT_")) {
                yield return point;
            }
        }

        bool INodeTacticalPointCollectable.IsProps() {
            return false;
        }

        float INodeTacticalPointCollectable.GetVfxCollectSizeMultiplier() {
            return 1.0f;
        }
        #endregion
        #region ISearchTargetable
        public ITargetResearcher GetTargetResearcher() {
            // Returns a new circle researcher on each call; GetRadiusMax pairs it with a fixed
            // radius of 1.0.
            return new TargetResearcherCircle();
        }

        public float GetRadiusMax() {
            return 1.0f;
        }

        public INodeControllable GetINodeControllable() {
            return this;
        }
        #endregion

        #region ICollectable
        /// <summary>
        /// These members keep no state: CanCollect is always true, Collect and ResetCollect do
        /// nothing, and the per-collection and per-turn amounts are fixed at 1000 and 10000.
        /// </summary>
        public bool CanCollect() {
            return true;
        }

        public void Collect(int nb) {
        }

        public int GetNbCollect() {
            return 1000;
        }

        public void ResetCollect() {
        }

        public int GetMaxCollectPerTurn() {
            return 10000;
        }
        #endregion
    }
}
