/*
 * Provides the data record and scene node for the NecronLordSzaregon entity, which can take
 * damage, carry buffs and, at zero health, give up its single tactical point. Setup copies the
 * localization key and grants one point. Initialize then resets the buff container through the
 * data. RefreshSearch adds the node to three Search lists and Despawn removes it from the same
 * three. The node also hands the turn system two entries for itself, one at initiative -1000 and
 * one at 1000.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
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
using ZenveVik.AssetLibrary;
using I2.Loc;

namespace Mechanicus.Dungeon.Entities {
    /// <summary>
    /// Per-node state stored with the node; tacticalPoint stays between 0 and tacticalPointMax
    /// through the node's Collect and Refill.
    /// </summary>
    [System.Serializable]
    public class NodeNecronLordSzaregonData : NodeControllableData<
        NecronLordSzaregonDataBase,
        NodeNecronLordSzaregon,
        NecronLordSzaregon,
        NodeNecronLordSzaregonData
    > {
        /// <summary>
        /// Localization key taken from the entity in Setup; because it is private, Inject copies it
        /// to replacement data.
        /// </summary>
        private string unitName;
        public int tacticalPointMax;
        public int tacticalPoint;
        public int tauntIndex;
        public int teleportState;
        public bool IsInBattleField;
        /// <summary>
        /// Initialize replaces this with a new, empty container.
        /// </summary>
        public BuffContainer buffs = new BuffContainer();

        protected override void Inject(NodeNecronLordSzaregonData oldData, NodeNecronLordSzaregonData newData) {
            // Without this copy, the new instance's GetName would translate whatever key it
            // already held.
            newData.unitName = oldData.unitName;
        }

        public override void Setup(NecronLordSzaregon entity) {
            base.Setup(entity);
            unitName = entity.baseData.unitName;

            // One point, capped at one, so Refill never raises it above 1.
            tacticalPoint = 1;
            tacticalPointMax = 1;
        }

        public override void Initialize(NodeNecronLordSzaregon node) {
            base.Initialize(node);
            // Buffs held before initialization are dropped; the node's GetBuffs returns this
            // instance.
            buffs = new BuffContainer();
        }

        public string GetName() {
            // Translates the key on every call, so the result follows the active language.
            return LocalizationManager.GetTranslation(unitName);
        }
    }

    public sealed class NodeNecronLordSzaregon :
        NodeControllable<
        NodeNecronLordSzaregonData,
        NecronLordSzaregon,
        NecronLordSzaregonDataBase,
        NodeNecronLordSzaregon>,
        INodeDestroyable,
        INodeBuffable,
        INodeTacticalPointCollectable {
        [HideInInspector] public List<Transform> appearPositions;
        [HideInInspector] public Transform basePosition;

        #region Implementations
        public override void RefreshSearch() {
            // The lists added here must match those removed in Despawn, or the node stays findable
            // after it despawns.
            base.RefreshSearch();

            Search.INodeBuffables.Add(this);
            Search.INodeDestroyables.Add(this);
            Search.INodeTacticalPointCollectables.Add(this);
        }

        protected override void Prepare() {
        }

        protected override void Initialize() {
            // Passes this node to its data, which resets the buff container.
            data.Initialize(this);
        }

        protected override bool CanUseTacticalPoint() {
            // The unit never spends its own tactical points; its point only leaves through
            // Collect.
            return false;
        }

        protected override void Despawn() {
            Search.INodeBuffables.Remove(this);
            Search.INodeDestroyables.Remove(this);
            Search.INodeTacticalPointCollectables.Remove(this);
        }
        /// <summary>
        /// Yields two separate TurnEntityControllable objects for the same node, first at
        /// initiative -1000 and then at 1000, so the node holds two places in turn order. The
        /// iterator is lazy, so each enumeration builds new entries.
        /// </summary>
        protected override IEnumerable<TurnEntityControllable> GetTurnEntityControllables() {
            var entity = new TurnEntityControllable(this);
            entity.SetInitiative(-1000);
            yield return entity;

            entity = new TurnEntityControllable(this);
            entity.SetInitiative(1000);
            yield return entity;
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
            // Only increments the counter read by IsReviveable and GetRevivedTimes.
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
            // Yields the renderer's points tagged "_HIT_" lazily, when the sequence is enumerated.
            foreach(var point in Node.nodeRenderer.GetPoints("_HIT_")) {
                yield return point;
            }
        }

        Transform INodeDestroyable.GetDefaultHitPoint() {
            // First() throws InvalidOperationException if the renderer has no "_HIT_" points.
            return ((INodeDestroyable)this).GetHitPoints().First();
        }

        ITaskINodeDestroyable INodeDestroyable.GetTaskDisintegrated() {
            // Null means this node supplies no disintegration task.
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
                // Mirrors the controllable's active state; the setter ignores assigned values.
                return ((INodeControllable)this).IsActive();
            }
            set {

            }
        }

        void INodeTacticalPointCollectable.Reset() {
        }

        bool INodeTacticalPointCollectable.CanBeCollected() {
            // Collection is allowed only at exactly zero health with a point left. Health 0 with 1
            // point gives true; health above 0, or 0 points, gives false.
            if(data.life.Get(EntityLife.TYPE.HEALTH) != 0) {
                return false;
            }

            if(data.tacticalPoint == 0) {
                return false;
            }

            return true;
        }

        void INodeTacticalPointCollectable.Collect(int nb) {
            // The upper bound is the current value, so the count only falls: 1 point with
            // Collect(1) gives Clamp(0,0,1)=0. A negative nb leaves it unchanged.
            data.tacticalPoint = Mathf.Clamp(data.tacticalPoint - nb,0,data.tacticalPoint);
        }

        public void Refill(int nb) {
            // Capped at tacticalPointMax: with max 1 and 0 points, Refill(4) gives Clamp(4,0,1)=1.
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
            // Returns a new circle researcher on each call; GetRadiusMax fixes its radius at 1.0.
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
        /// nothing, and the amounts are fixed at 1000 per collection and 10000 per turn.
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
