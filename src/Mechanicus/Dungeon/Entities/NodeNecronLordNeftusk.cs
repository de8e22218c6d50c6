/*
 * Provides the data record and scene node for the NecronLordNeftusk entity, together with
 * lightning effects tied to pillar nodes. The unit can take damage, carry buffs and give up one
 * tactical point at zero health. InitVfxPillars scans every node for a living NodeNeftuskPillar,
 * enables its model and launches one lightning container from vfxNeftuskPillarBase towards it,
 * storing the container under that pillar in vfxPillars. RemoveVfxPillar shrinks and then destroys
 * one pillar's effect. Despawn unregisters the node from three Search lists and destroys the
 * remaining effects at once. The data also keeps a separate, non-serialized list of destroyed
 * pillars.
 */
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
    public class NodeNecronLordNeftuskData : NodeControllableData<
        NecronLordNeftuskDataBase,
        NodeNecronLordNeftusk,
        NecronLordNeftusk,
        NodeNecronLordNeftuskData
    > {
        /// <summary>
        /// Localization key read from the entity in Setup; because it is private, Inject copies it
        /// to replacement data.
        /// </summary>
        private string unitName;
        public int tacticalPointMax;
        public int tacticalPoint;
        public int tauntIndex;
        public int teleportState;
        public bool IsInBattleField;
        /// <summary>
        /// Not serialized, so it is null after loading. AddNeftuskPillar and ResetNeftuskPillar
        /// create it on demand; anything reading the field directly must allow for null.
        /// </summary>
        [System.NonSerialized]
        public List<NodeNeftuskPillar> destroyedPillars;
        /// <summary>
        /// Initialize replaces this with a new, empty container.
        /// </summary>
        public BuffContainer buffs = new BuffContainer();

        protected override void Inject(NodeNecronLordNeftuskData oldData, NodeNecronLordNeftuskData newData) {
            // Without this copy, the new instance's GetName would translate whatever key it
            // already held.
            newData.unitName = oldData.unitName;
        }

        public override void Setup(NecronLordNeftusk entity) {
            base.Setup(entity);
            unitName = entity.baseData.unitName;

            // One point, capped at one: Refill can never raise it above 1.
            tacticalPoint = 1;
            tacticalPointMax = 1;
        }

        public override void Initialize(NodeNecronLordNeftusk node) {
            base.Initialize(node);
            // Buffs held before initialization are dropped; the node's GetBuffs returns this
            // instance.
            buffs = new BuffContainer();
        }

        public string GetName() {
            return LocalizationManager.GetTranslation(unitName);
        }

        public void AddNeftuskPillar(NodeNeftuskPillar pillar) {
            // Lazy creation covers both fresh and deserialized instances. Duplicates are not
            // filtered, so adding the same pillar twice stores it twice.
            if(destroyedPillars == null) {
                destroyedPillars = new List<NodeNeftuskPillar>();
            }

            destroyedPillars.Add(pillar);
        }

        public void ResetNeftuskPillar() {
            // Guarantees an empty, non-null list even if none existed before.
            if(destroyedPillars == null) {
                destroyedPillars = new List<NodeNeftuskPillar>();
            }

            destroyedPillars.Clear();
        }
    }

    public sealed class NodeNecronLordNeftusk :
        NodeControllable<
        NodeNecronLordNeftuskData,
        NecronLordNeftusk,
        NecronLordNeftuskDataBase,
        NodeNecronLordNeftusk>,
        INodeDestroyable,
        INodeBuffable,
        INodeTacticalPointCollectable {
        [HideInInspector] public List<Transform> appearPositions;
        [HideInInspector] public Transform basePosition;
        /// <summary>
        /// Starting transform for every pillar lightning effect launched in InitVfxPillars.
        /// </summary>
        public Transform vfxNeftuskPillarBase;
        /// <summary>
        /// Maps each living pillar to its lightning effect. It is null until InitVfxPillars runs,
        /// which is why RemoveVfxPillar and Despawn check it first.
        /// </summary>
        public Dictionary<NodeNeftuskPillar,VFXNeftuskPillarLightningContainer> vfxPillars;

        #region Implementations
        public override void RefreshSearch() {
            // Must register the same three lists that Despawn removes.
            base.RefreshSearch();

            Search.INodeBuffables.Add(this);
            Search.INodeDestroyables.Add(this);
            Search.INodeTacticalPointCollectables.Add(this);
        }

        protected override void Prepare() {
        }

        protected override void Initialize() {
            data.Initialize(this);
        }

        protected override bool CanUseTacticalPoint() {
            return false;
        }

        /// <summary>
        /// Unregisters the node before clearing the effects, so searches stop finding it even while
        /// the effects are being destroyed.
        /// </summary>
        protected override void Despawn() {
            Search.INodeBuffables.Remove(this);
            Search.INodeDestroyables.Remove(this);
            Search.INodeTacticalPointCollectables.Remove(this);

            // Effects still in the map are destroyed immediately, without the shrink that
            // RemoveVfxPillar plays.
            if(vfxPillars != null) {
                foreach(var vfx in vfxPillars.Values) {
                    // The implicit bool test also skips effects the engine has already destroyed.
                    // DOKill stops running tweens before the object goes away.
                    if(vfx != null && vfx) {
                        vfx.transform.DOKill();
                        Destroy(vfx.gameObject);
                    }
                }

                vfxPillars.Clear();
            }
        }

        public void InitVfxPillars() {
            // Builds a new map on each call. Dictionary.Add below throws ArgumentException if the
            // same pillar is met twice in one pass.
            vfxPillars = new Dictionary<NodeNeftuskPillar,VFXNeftuskPillarLightningContainer>();

            foreach(var node in Search.Nodes.GetAll()) {
                // Nodes without a NodeNeftuskPillar component give null here and are skipped, as
                // are pillars whose NotDead returns false.
                var pillar = node.GetComponent<NodeNeftuskPillar>();

                if(pillar == null || !pillar.NotDead()) {
                    continue;
                }

                pillar.Model.Enable();

                var pillarBase = (INode)pillar;
                var vfx = VFXManager.GetContainer<VFXNeftuskPillarLightningContainer>(AssetLibrary.Get<VFXLibrary>().necronNeftuskPillarLightning);
                // The target is the pillar's position raised 1.1 units along world up.
                VFXManager.PlayProjectileContainer(vfx,vfxNeftuskPillarBase,pillarBase.Get().transform.position + Vector3.up * 1.1f);
                vfxPillars.Add(pillar, vfx);
            }
        }

        public void RemoveVfxPillar(NodeNeftuskPillar pillar) {
            if(vfxPillars == null || pillar == null) {
                return;
            }

            // The entry is removed right away, so a second call for the same pillar finds nothing
            // and does nothing.
            if(vfxPillars.TryGetValue(pillar, out var vfx)) {
                vfx.transform.DOKill();
                // Shrinks to zero scale over 0.3 seconds and destroys the object on completion;
                // the closure keeps the reference after the map entry is gone.
                vfx.transform.DOScale(Vector3.zero,0.3f).OnComplete(()=> {
                    Destroy(vfx.gameObject);
                });

                // The entry is removed before the tween ends, so a Despawn within those 0.3
                // seconds does not touch this effect.
                vfxPillars.Remove(pillar);
            }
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
            // Once Revive has run, revivedTimes is at least 1 and this returns false regardless of
            // isRevivable.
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
            // The points are looked up lazily, on enumeration.
            foreach(var point in Node.nodeRenderer.GetPoints("_HIT_")) {
                yield return point;
            }
        }

        Transform INodeDestroyable.GetDefaultHitPoint() {
            // First() throws InvalidOperationException when no "_HIT_" point exists.
            return ((INodeDestroyable)this).GetHitPoints().First();
        }

        ITaskINodeDestroyable INodeDestroyable.GetTaskDisintegrated() {
            // Null means this node offers no disintegration task.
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
                // Reads the controllable's own active state; the setter discards assigned values.
                return ((INodeControllable)this).IsActive();
            }
            set {

            }
        }

        void INodeTacticalPointCollectable.Reset() {
        }

        bool INodeTacticalPointCollectable.CanBeCollected() {
            // Collection needs health exactly 0 and at least one point. Health 0 with 1 point
            // gives true; any other health, or 0 points, gives false.
            if(data.life.Get(EntityLife.TYPE.HEALTH) != 0) {
                return false;
            }

            if(data.tacticalPoint == 0) {
                return false;
            }

            return true;
        }

        void INodeTacticalPointCollectable.Collect(int nb) {
            // Bounded above by the current value, so the count can only fall: 1 point with
            // Collect(2) gives Clamp(-1,0,1)=0.
            data.tacticalPoint = Mathf.Clamp(data.tacticalPoint - nb,0,data.tacticalPoint);
        }

        public void Refill(int nb) {
            // Capped at tacticalPointMax: with max 1, Refill(3) from 0 gives Clamp(3,0,1)=1.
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
            // Returns a new circle researcher on each call; its radius from GetRadiusMax is fixed
            // at 1.0.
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
        /// These members keep no state: collection is always allowed, Collect and ResetCollect do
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
