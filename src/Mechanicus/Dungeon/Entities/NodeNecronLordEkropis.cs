/*
 * Holds the per-node data and scene node for the NecronLordEkropis unit. Setup copies the name
 * key, sets one tactical point out of one, and takes both the list of sarcophagi to open and their
 * count from the entity. Inject passes the same list reference to a replacement data object,
 * because that list is marked NonSerialized. The node adds itself to three search lists in
 * RefreshSearch and removes itself in Despawn. It also answers the destroyable, buffable,
 * collectable and hacker interfaces, mostly from its data or from fixed values.
 */
using Mechanicus.Data;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;
using Sirenix.OdinInspector;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using Random = UnityEngine.Random;


namespace Mechanicus.Dungeon.Entities
{
    /// <summary>
    /// Per-node state for Ekropis. It adds the name key, tactical points, taunt index, hit flag,
    /// sarcophagus targets and buffs to the inherited controllable data.
    /// </summary>
    [System.Serializable]
    public class NodeNecronLordEkropisData : NodeControllableData<NecronLordEkropisDataBase, NodeNecronLordEkropis, NecronLordEkropis, NodeNecronLordEkropisData>
    {
        #region fields
        // unit infos
        string unitName;

        // tactical points
        public int tacticalPointMax = 0;
        public int tacticalPoint = 0;

        // taunt
        public int tauntIndex = 0;

        // hit event
        public bool hasBeenHit = false;

        // sarcophagus
        [NonSerialized] public List<NodeSarcophagus> sarcophagusToOpen;
        /// <summary>
        /// sarcophagusToOpen is skipped by serializers that honour NonSerialized, so only this
        /// count is serialized. The list survives a data swap only through Inject.
        /// </summary>
        public int nbSarcophagusToOpen;

        // buffs
        [InfoBox("DEBUG")]
        public BuffContainer buffs = new BuffContainer();
        #endregion

        #region setup
        /// <summary>
        /// Copies the name key and the sarcophagus list, but not nbSarcophagusToOpen, tactical
        /// points or buffs.
        /// </summary>
        protected override void Inject(NodeNecronLordEkropisData oldData, NodeNecronLordEkropisData newData)
        {
            newData.unitName = oldData.unitName;
            // Assigns the same list reference, so both data objects then share one list, and
            // changes through either are visible to both.
            newData.sarcophagusToOpen = oldData.sarcophagusToOpen;
        }
        /// <summary>
        /// Base setup runs first. The name key and both sarcophagus fields are then copied from the
        /// entity.
        /// </summary>
        public override void Setup(NecronLordEkropis entity)
        {
            // setup base entity
            base.Setup(entity);

            // setup unit infos
            unitName = entity.baseData.unitName;

            // tactical points
            tacticalPoint = 1;
            // The tactical points are forced to one out of one.
            tacticalPointMax = 1;

            // setup sarcophagus
            sarcophagusToOpen = entity.sarcophagusToOpen;
            // The list is shared by reference with the entity.
            nbSarcophagusToOpen = entity.nbSarcophagusToOpen;
        }
        /// <summary>
        /// Buffs restart empty after base initialization, so anything applied before this call is
        /// lost.
        /// </summary>
        public override void Initialize(NodeNecronLordEkropis node)
        {
            // initialize base entity
            base.Initialize(node);

            // initialize buffs 
            buffs = new BuffContainer();
        }
        #endregion

        public string GetName()
        {
            return I2.Loc.LocalizationManager.GetTranslation(unitName);
        }
    }

    /// <summary>
    /// Scene node for Ekropis, reading its state through the inherited data member.
    /// </summary>
    public sealed class NodeNecronLordEkropis : NodeControllable<NodeNecronLordEkropisData, NecronLordEkropis, NecronLordEkropisDataBase, NodeNecronLordEkropis>,
        INodeDestroyable,
        INodeBuffable,
        INodeTacticalPointCollectable,
        INodeHacker
    {
        /// <summary>
        /// Base registration runs first, followed by the three lists that Despawn clears.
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
            data.Initialize(this);
        }
        /// <summary>
        /// Holds a collectable point but never spends one itself.
        /// </summary>
        protected override bool CanUseTacticalPoint()
        {
            return false;
        }
        /// <summary>
        /// Reverses the registrations made in RefreshSearch.
        /// </summary>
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
            // Destroyable state follows data.isActive.
            return data.isActive;
        }
        bool INodeDestroyable.IsReviveable()
        {
            // At most one revive: once revivedTimes is above zero, this returns false.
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
            // Only raises the counter that IsReviveable checks.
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
            // The "_HIT_" points are queried lazily, on each enumeration.
            foreach (Transform point in Node.nodeRenderer.GetPoints("_HIT_"))
            { yield return point; }
        }
        Transform INodeDestroyable.GetDefaultHitPoint()
        {
            // First throws if the renderer returns no hit point.
            return (this as INodeDestroyable).GetHitPoints().First();
        }

        ITaskINodeDestroyable INodeDestroyable.GetTaskDisintegrated()
        {
            // Callers receive null, meaning no disintegration task.
            return null;
        }
        ActionINodeDestroyableKilled INodeDestroyable.GetActionKill()
        {
            // A new default kill action is created per call.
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
        /// Reset does nothing, and the Active setter above ignores its value.
        /// </summary>
        void INodeTacticalPointCollectable.Reset()
        {
        }
        bool INodeTacticalPointCollectable.CanBeCollected()
        {
            // Collectable only when health is exactly 0 and points remain: health 0 with 1 point
            // gives true, health 3 gives false.
            if (data.life.Get(EntityLife.TYPE.HEALTH) != 0) return false;
            if (data.tacticalPoint == 0) return false;

            return true;
        }
        void INodeTacticalPointCollectable.Collect(int nb)
        {
            // Clamped to the range 0 to current, so Collect never adds points: from 1, Collect(1)
            // gives 0 and Collect(-1) stays at 1.
            data.tacticalPoint = Mathf.Clamp(data.tacticalPoint - nb, 0, data.tacticalPoint);
        }
        public void Refill(int nb)
        {
            // Capped at tacticalPointMax, so from 0 Refill(2) gives 1.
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

        // INodeHacker
        public ITargetResearcher GetTargetResearcher()
        {
            // A new TargetResearcherCircle is returned on each call.
            return new TargetResearcherCircle();
        }
        public float GetRadiusMax()
        {
            // Fixed hacker radius of 1.0f.
            return 1.0f;
        }
        public INodeControllable GetINodeControllable()
        {
            return this;
        }
        public bool CanCollect()
        {
            // Collection is always allowed for the hacker role.
            return true;
        }
        /// <summary>
        /// This INodeHacker Collect does nothing. Tactical points change only through the explicit
        /// collectable Collect.
        /// </summary>
        public void Collect(int nb)
        {
        }
        public int GetNbCollect()
        {
            // Returns the fixed value 1000.
            return 1000;
        }
        public void ResetCollect()
        {
        }
        /// <summary>
        /// Returns the fixed value 10000.
        /// </summary>
        public int GetMaxCollectPerTurn()
        {
            return 10000;
        }
    }
}
