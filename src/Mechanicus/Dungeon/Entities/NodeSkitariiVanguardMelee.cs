/*
 * Dungeon node for a melee Skitarii vanguard unit. It registers itself in the shared search lists
 * for buffable and destroyable nodes, and answers the destroyable, buffable, hacker and playable
 * interfaces by reading and writing its NodeSkitariiVanguardMeleeData. That data object holds the
 * localization key for the name, the buff container, and a noosphere target researcher whose range
 * comes from the unit's noosphere radius attribute. Setup fills the data from the entity,
 * Initialize adds its attributes, and Inject carries the name key over and rebuilds the researcher
 * when the data is replaced.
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
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.UI;
using Mechanicus.Saves;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    [RequireComponent(typeof(Node))]
    public sealed class NodeSkitariiVanguardMelee : NodeControllable<NodeSkitariiVanguardMeleeData, Mechanicus.Data.Entities.SkitariiVanguardMelee, Mechanicus.Data.Entities.SkitariiVanguardMeleeDataBase, NodeSkitariiVanguardMelee>, INodeDestroyable, INodeBuffable, INodeHacker, INodePlayable
    {
        public NodeSkitariiVanguardMelee() { }

        /// <summary>
        /// Each Add here has a matching Remove in Despawn.
        /// </summary>
        public override void RefreshSearch()
        {
            base.RefreshSearch();
            Config.Search.INodeBuffables.Add(this);
            Config.Search.INodeDestroyables.Add(this);
        }

        protected override void Prepare()
        {
        }

        protected override void Initialize()
        {
            data.Initialize(this);
        }

        protected override bool CanUseTacticalPoint()
        {
            return false;
        }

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

        Mechanicus.Data.Entities.EntityLife INodeDestroyable.GetLife()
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

        Mechanicus.Data.Entities.EntityControllableDataBase.ARMOR_TYPE INodeDestroyable.GetArmorTypeWhenInit()
        {
            return data.GetArmorType();
        }

        bool INodeDestroyable.IsDestroyable()
        {
            return data.isActive;
        }

        /// <summary>
        /// A unit can be revived at most once: after Revive has raised revivedTimes to 1, this
        /// returns false whatever isRevivable says.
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
        /// Only increments the counter that IsReviveable and GetRevivedTimes read.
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
        /// Re-enumerates the renderer's "_HIT_" points lazily each time the result is iterated.
        /// </summary>
        IEnumerable<Transform> INodeDestroyable.GetHitPoints()
        {
            foreach (Transform point in Node.nodeRenderer.GetPoints("_HIT_"))
                yield return point;
        }

        /// <summary>
        /// First throws InvalidOperationException when the renderer returns no "_HIT_" points, so
        /// the model needs at least one.
        /// </summary>
        Transform INodeDestroyable.GetDefaultHitPoint()
        {
            return ((INodeDestroyable)this).GetHitPoints().First();
        }

        /// <summary>
        /// No disintegration task for this unit; callers get null.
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
        /// Upper bound of the noosphere range, which GetNoosphereRange sets to the noosphere radius
        /// attribute. With that attribute at its initial 0, this returns 0.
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
        /// This unit cannot collect: CanCollect is false and GetMaxCollectPerTurn is 0, though
        /// Collect still adds to the turn counter if called.
        /// </summary>
        bool INodeHacker.CanCollect()
        {
            return false;
        }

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
             return 0;
        }

        // #endregion

        // #region INodePlayable

        string INodePlayable.GetName()
        {
            return data.GetName();
        }

        // #endregion
    }

    [Serializable]
    public class NodeSkitariiVanguardMeleeData : NodeControllableData<Mechanicus.Data.Entities.SkitariiVanguardMeleeDataBase, NodeSkitariiVanguardMelee, Mechanicus.Data.Entities.SkitariiVanguardMelee, NodeSkitariiVanguardMeleeData>
    {
        /// <summary>
        /// Localization key, not display text; GetName translates it on each call.
        /// </summary>
        private string unitName;

        /// <summary>
        /// Not serialized, so it is rebuilt in Setup and in Inject.
        /// </summary>
        [NonSerialized] public TargetResearcherNoosphere noosphereRadius = null;
        public BuffContainer buffs = new BuffContainer();

        public NodeSkitariiVanguardMeleeData()
        {
        }

        /// <summary>
        /// Copies the name key across and gives newData a fresh researcher, because the
        /// non-serialized one is not carried over.
        /// </summary>
        protected override void Inject(NodeSkitariiVanguardMeleeData oldData, NodeSkitariiVanguardMeleeData newData)
        {
            newData.unitName = oldData.unitName;
            newData.noosphereRadius = new TargetResearcherNoosphere(GetNoosphereRange);
        }

        /// <summary>
        /// Reads the name key from the entity's base data and builds the noosphere researcher.
        /// </summary>
        public override void Setup(Mechanicus.Data.Entities.SkitariiVanguardMelee entity)
        {
            base.Setup(entity);
            unitName = entity.baseData.unitName;

            noosphereRadius = new TargetResearcherNoosphere(GetNoosphereRange);
        }

        /// <summary>
        /// Both attributes start at 0, and the buff container is replaced, dropping any buffs the
        /// field held.
        /// </summary>
        public override void Initialize(NodeSkitariiVanguardMelee node)
        {
            base.Initialize(node);
            attributes.Add(new AttributeNoosphereRadius(0));
            attributes.Add(new AttributeCognitionPointCollect(0));

            buffs = new BuffContainer();
        }

        public string GetName()
        {
            return I2.Loc.LocalizationManager.GetTranslation(unitName);
        }

        /// <summary>
        /// Ignores the incoming range. With a noosphere radius attribute of 3, the result is Min 0
        /// and Max 3.
        /// </summary>
        private ValueRangeFloat GetNoosphereRange(ValueRangeFloat range)
        {
            return new ValueRangeFloat { Min = 0f, Max = attributes.GetValue<AttributeNoosphereRadius>() };
        }
    }
}
