/*
 * Holds the per-node data and scene node for the NecronLordAgrolekh unit, set up like the other
 * Necron nodes: the name key and one tactical point in Setup, and a fresh buff container in
 * Initialize. RefreshSearch registers the node in three search lists and Despawn removes it from
 * them. Prepare also creates an FMOD event instance bound to this node, and OnDestroy stops it.
 * Through IFmodAttachable the node gives its transform position, and Update passes each frame's
 * delta time to whatever subscribed through the interface event. The INodeHacker members return
 * fixed values and do nothing on collect.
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
using Mechanicus.Dungeon.Helpers;
using ZenveVik.Utils.Fmod;

namespace Mechanicus.Dungeon.Entities
{
    /// <summary>
    /// Per-node state for Agrolekh. It adds the name key, tactical points, a taunt index and buffs
    /// to the inherited controllable data.
    /// </summary>
    [System.Serializable]
    public class NodeNecronLordAgrolekhData : NodeControllableData<NecronLordAgrolekhDataBase, NodeNecronLordAgrolekh, NecronLordAgrolekh, NodeNecronLordAgrolekhData>
    {
        #region fields
        // unit infos
        string unitName;

        // tactical points
        public int tacticalPointMax = 0;
        /// <summary>
        /// Setup sets both counts to 1. Afterwards Refill caps the current count at
        /// tacticalPointMax, and Collect floors it at 0.
        /// </summary>
        public int tacticalPoint = 0;

        // taunt
        public int tauntIndex = 0;

        // buffs
        [InfoBox("DEBUG")]
        public BuffContainer buffs = new BuffContainer();
        #endregion

        #region setup
        /// <summary>
        /// Only unitName is copied from the replaced data object by this override.
        /// </summary>
        protected override void Inject(NodeNecronLordAgrolekhData oldData, NodeNecronLordAgrolekhData newData)
        {
            newData.unitName = oldData.unitName;
        }
        /// <summary>
        /// Base setup runs before the entity's base data is read. The tactical points are then
        /// forced to 1 out of 1, whatever they held before.
        /// </summary>
        public override void Setup(NecronLordAgrolekh entity)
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
        /// The buff container is recreated after base initialization, so any buffs added earlier
        /// are dropped.
        /// </summary>
        public override void Initialize(NodeNecronLordAgrolekh node)
        {
            // initialize base entity
            base.Initialize(node);

            // initialize buffs 
            buffs = new BuffContainer();
        }
        #endregion

        public string GetName()
        {
            // Translated again on each call through the I2 localization manager.
            return I2.Loc.LocalizationManager.GetTranslation(unitName);
        }
    }

    /// <summary>
    /// Scene node for Agrolekh. Besides the usual destroyable, buffable and collectable roles, it
    /// acts as a hacker and as an FMOD attachable.
    /// </summary>
    public sealed class NodeNecronLordAgrolekh : NodeControllable<NodeNecronLordAgrolekhData, NecronLordAgrolekh, NecronLordAgrolekhDataBase, NodeNecronLordAgrolekh>,
        INodeDestroyable,
        INodeBuffable,
        INodeTacticalPointCollectable,
        INodeHacker, IFmodAttachable
    {
        /// <summary>
        /// Created in Prepare and stopped in OnDestroy. It is hidden in the inspector because it
        /// exists only at runtime.
        /// </summary>
        [HideInInspector] public FmodEventInstance sfxMoveEvent;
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
            // The instance is given this node, so it can subscribe to OnUpdate and read
            // GetPosition through IFmodAttachable.
            sfxMoveEvent = new FmodEventInstance("event:/ANIMATIONS_PERSONNAGES/DESTROYER_et_DESTROYER_HEAVY/M_Anim_DESTROYER_et_DESTROYER_HEAVY_Pas", this);
        }
        protected override void Initialize()
        {
            // Hands the node to its data for base initialization and the buff reset.
            data.Initialize(this);
        }
        protected override bool CanUseTacticalPoint()
        {
            return false;
        }
        /// <summary>
        /// Removes the node from the three lists that RefreshSearch filled.
        /// </summary>
        protected override void Despawn()
        {
            // remove search
            Search.INodeBuffables.Remove(this);
            Search.INodeDestroyables.Remove(this);
            Search.INodeTacticalPointCollectables.Remove(this);
        }
        protected override void OnDestroy()
        {
            // Base cleanup runs before the sound is stopped. The null check covers a node
            // destroyed before Prepare created the instance.
            base.OnDestroy();

            if (sfxMoveEvent != null)
            {
                // Stops the movement sound, passing 0.3f to Stop.
                sfxMoveEvent.Stop(0.3f);
            }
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
            // Allows one revive: a nonzero revivedTimes refuses any further revive, whatever
            // isRevivable says.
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
            // Only counts the revive, and that count is what blocks the next one.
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
            // Lazy iterator over the renderer's "_HIT_" points.
            foreach (Transform point in Node.nodeRenderer.GetPoints("_HIT_"))
            { yield return point; }
        }
        Transform INodeDestroyable.GetDefaultHitPoint()
        {
            // Throws InvalidOperationException if the renderer returns no "_HIT_" point.
            return (this as INodeDestroyable).GetHitPoints().First();
        }

        ITaskINodeDestroyable INodeDestroyable.GetTaskDisintegrated()
        {
            // Callers get no disintegration task for this unit.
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

        // INodeBuffable
        BuffContainer INodeBuffable.GetBuffs()
        {
            return data.buffs;
        }

        // INodeTacticalPointCollectable
        bool INodeTacticalPointCollectable.Active { get { return (this as INodeControllable).IsActive(); } set { } }
        void INodeTacticalPointCollectable.Reset()
        {
        }
        bool INodeTacticalPointCollectable.CanBeCollected()
        {
            // Example: health 0 with 1 point returns true; any nonzero health, or no points left,
            // returns false.
            if (data.life.Get(EntityLife.TYPE.HEALTH) != 0) return false;
            if (data.tacticalPoint == 0) return false;

            return true;
        }
        void INodeTacticalPointCollectable.Collect(int nb)
        {
            // Because the clamp's upper bound is the current count, a negative nb cannot add
            // points. From 1, Collect(2) gives 0.
            data.tacticalPoint = Mathf.Clamp(data.tacticalPoint - nb, 0, data.tacticalPoint);
        }
        public void Refill(int nb)
        {
            // Refill is public and outside the interface; from 0 with a maximum of 1, Refill(3)
            // gives 1.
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
            // A new circle researcher is created on every call.
            return new TargetResearcherCircle();
        }
        public float GetRadiusMax()
        {
            // The hacker search uses a fixed radius of 1.0f.
            return 1.0f;
        }
        public INodeControllable GetINodeControllable()
        {
            // Returns this node, viewed as an INodeControllable.
            return this;
        }
        public bool CanCollect()
        {
            // The hacker reports that it can always collect.
            return true;
        }
        /// <summary>
        /// This public Collect belongs to INodeHacker and does nothing. Tactical points are
        /// deducted only by the explicit INodeTacticalPointCollectable.Collect, which a call
        /// through a class reference does not reach.
        /// </summary>
        public void Collect(int nb)
        {
        }
        public int GetNbCollect()
        {
            // Returns the fixed value 1000 on every call.
            return 1000;
        }
        /// <summary>
        /// Does nothing, because there is no hacker collect state to reset.
        /// </summary>
        public void ResetCollect()
        {
        }
        public int GetMaxCollectPerTurn()
        {
            // Returns the fixed value 10000 on every call.
            return 10000;
        }

        // IFmodAttachable
        private Action<float> OnUpdate;
        /// <summary>
        /// The explicit interface event forwards to the private delegate, so only callers holding
        /// an IFmodAttachable can subscribe.
        /// </summary>
        event Action<float> IFmodAttachable.OnUpdate
        {
            add { OnUpdate += value; }
            remove { OnUpdate -= value; }
        }
        Vector3 IFmodAttachable.GetPosition()
        {
            // Reports the node's current world position, read each time the method is called.
            return transform.position;
        }

        private void Update()
        {
            // Skips the call when there are no subscribers, which also avoids invoking a null
            // delegate. Otherwise each subscriber receives the frame's Time.deltaTime.
            if (OnUpdate != null)
                OnUpdate(Time.deltaTime);
        }
    }
}
