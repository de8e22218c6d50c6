/*
 * Dungeon node for a techpriest. It registers in the buffable and destroyable search lists and
 * answers the destroyable, buffable, hacker and playable interfaces from NodeTechpriestData. It
 * also serves as an FMOD attach point: Unity's Update forwards the frame delta to whatever
 * subscribed through IFmodAttachable.OnUpdate, and GetPosition reports this object's world
 * position. Prepare creates two mechalegs step-loop sound instances, and OnDestroy stops them and
 * detaches the statistics listener. OnEnable refreshes the entity's model. A techpriest may use
 * tactical points and collect without a per-turn cap.
 */
using ZenveVik.Utils;
using ZenveVik.Utils.Fmod;
using DG.Tweening;
using I2.Loc;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.UI;
using Mechanicus.Saves;
using System;
using System.Collections.Generic;
using System.Linq;
using Mechanicus.Data.Customizations;
using Mechanicus.Data.Entities;
using UnityEngine;
using IFmodAttachable = ZenveVik.Utils.Fmod.IFmodAttachable;

namespace Mechanicus.Dungeon.Entities
{
    [RequireComponent(typeof(Node))]
    public sealed class NodeTechpriest : NodeControllable<NodeTechpriestData, Mechanicus.Data.Entities.Techpriest, Mechanicus.Data.Entities.TechpriestDataBase, NodeTechpriest>, INodeDestroyable, INodeHacker, INodePlayable, INodeBuffable, IFmodAttachable
    {
        public CustomizationTechpriestModel model;
        
        public FmodEventInstance sfxMechalegsMoveEvent1;
        public FmodEventInstance sfxMechalegsMoveEvent2;
        public bool isFirstSfxMechalegsMoveEvent;
        
        

        public NodeTechpriest() { }

        /// <summary>
        /// Backing delegate for the explicit IFmodAttachable.OnUpdate event; it is null when
        /// nothing is subscribed.
        /// </summary>
        private Action<float> OnUpdate;
        void Update()
        {
            // Guarded because invoking a null delegate throws.
            if (OnUpdate != null)
            {
                OnUpdate(Time.deltaTime);
            }
        }

        /// <summary>
        /// Skipped while data or its entity is null.
        /// </summary>
        private void OnEnable()
        {
            if(data != null && data.entity != null)
            {
                data.entity.RefreshModel();
            }
        }
        
        /// <summary>
        /// Base cleanup runs first. The statistics container is then detached so it stops listening
        /// to this node, and both loops are stopped with 0.2 passed to Stop.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (data != null && data.statistics != null)
            {
                data.statistics.Unlisten();
            }

            if (sfxMechalegsMoveEvent1 != null)
            {
                sfxMechalegsMoveEvent1.Stop(0.2f);
            }
            if (sfxMechalegsMoveEvent2 != null)
            {
                sfxMechalegsMoveEvent2.Stop(0.2f);
            }
        }

        public override void RefreshSearch()
        {
            base.RefreshSearch();
            Config.Search.INodeBuffables.Add(this);
            Config.Search.INodeDestroyables.Add(this);
        }

        /// <summary>
        /// Both loops receive this node as their IFmodAttachable.
        /// </summary>
        protected override void Prepare()
        {
            sfxMechalegsMoveEvent1 = new FmodEventInstance("event:/ANIMATIONS_PERSONNAGES/TECHPRIEST_1_a_6/M_Anim_Techpriest_MECHALEGS_Pas_Loop_1", this);
            sfxMechalegsMoveEvent2 = new FmodEventInstance("event:/ANIMATIONS_PERSONNAGES/TECHPRIEST_1_a_6/M_Anim_Techpriest_MECHALEGS_Pas_Loop_2", this);
        }

        protected override void Initialize()
        {
            data.Initialize(this);
        }

        protected override bool CanUseTacticalPoint()
        {
            return true;
        }

        /// <summary>
        /// Undoes the two registrations made in RefreshSearch.
        /// </summary>
        protected override void Despawn()
        {
            Config.Search.INodeBuffables.Remove(this);
            Config.Search.INodeDestroyables.Remove(this);
        }

        // #region Damageable/Destroyable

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
        /// Revival is allowed at most once: any revivedTimes above 0 blocks it regardless of
        /// isRevivable.
        /// </summary>
        bool INodeDestroyable.IsReviveable()
        {
            if (data.revivedTimes > 0) return false;
            return data.isRevivable;
        }

        bool INodeDestroyable.IsMetalic()
        {
            return false;
        }

        bool INodeDestroyable.HasBlood()
        {
            return data.hasBlood;
        }

        /// <summary>
        /// Only increments the counter read by IsReviveable and GetRevivedTimes.
        /// </summary>
        void INodeDestroyable.Revive()
        {
            data.revivedTimes++;
        }

        void INodeDestroyable.Die() { }

        bool INodeDestroyable.CanDespawn() { return true; }

        int INodeDestroyable.GetRevivedTimes()
        {
            return data.revivedTimes;
        }

        int INodeDestroyable.ReviveCountdown
        {
            get { return data.reviveCountdown; }
            set { data.reviveCountdown = value; }
        }

        /// <summary>
        /// Re-enumerates the renderer's "_HIT_" points each time the result is iterated.
        /// </summary>
        IEnumerable<Transform> INodeDestroyable.GetHitPoints()
        {
            foreach (Transform point in Node.nodeRenderer.GetPoints("_HIT_"))
                yield return point;
        }

        /// <summary>
        /// First throws InvalidOperationException when the renderer has no "_HIT_" points.
        /// </summary>
        Transform INodeDestroyable.GetDefaultHitPoint()
        {
            return ((INodeDestroyable)this).GetHitPoints().First();
        }

        /// <summary>
        /// No disintegration task; callers receive null.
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

        // #endregion

        // #region INodeBuffable

        Mechanicus.Dungeon.Data.Buffs.BuffContainer INodeBuffable.GetBuffs()
        {
            return data.buffs;
        }

        // #endregion

        // #region INodeHack

        ITargetResearcher INodeHacker.GetTargetResearcher()
        {
            return data.noosphereRadius;
        }

        /// <summary>
        /// Max of the noosphere range, which equals the noosphere radius attribute through
        /// NodeTechpriestData.GetNoosphereRange.
        /// </summary>
        float INodeHacker.GetRadiusMax()
        {
            return ((ITargetResearcher)data.noosphereRadius).GetAreaRange().GetRange().Max;
        }

        INodeControllable INodeHacker.GetINodeControllable()
        {
            return this;
        }

        /// <summary>
        /// Collection is allowed and uncapped: GetMaxCollectPerTurn returns int.MaxValue, and in
        /// this code the turn counter is reset only by ResetCollect.
        /// </summary>
        bool INodeHacker.CanCollect()
        {
            return true;
        }

        /// <summary>
        /// Adds nb to the counter that GetNbCollect reports; a negative nb lowers it.
        /// </summary>
        void INodeHacker.Collect(int nb)
        {
            data.nbCollectThisTurn += nb;
        }

        int INodeHacker.GetNbCollect()
        {
            return data.nbCollectThisTurn;
        }

        void INodeHacker.ResetCollect()
        {
            data.nbCollectThisTurn = 0;
        }

        int INodeHacker.GetMaxCollectPerTurn()
        {
             return int.MaxValue;
        }

        // #endregion

        // #region INodePlayable

        string INodePlayable.GetName()
        {
            return data.GetName();

        }

        //#endregion


        event Action<float> IFmodAttachable.OnUpdate
        {
            add { OnUpdate += value; }
            remove { OnUpdate -= value; }
        }

        /// <summary>
        /// World position of this object, read on each call rather than cached.
        /// </summary>
        Vector3 IFmodAttachable.GetPosition()
        {
            return gameObject.transform.position;
        }
    }
}
