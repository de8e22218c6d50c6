/*
 * Lets a skitarii ranger entity live on a dungeon node as a target that can be destroyed, buffed,
 * used as a hacker and shown by name. NodeSkitariiRanger adds itself to the Search buffable and
 * destroyable lists on each search refresh and takes itself out on despawn. Every interface member
 * forwards to NodeSkitariiRangerData or returns a fixed answer. The data gets its name key and
 * noosphere researcher in Setup, then its noosphere and collect attributes and a new buff
 * container in Initialize. The researcher's range is computed on demand from the current radius
 * attribute.
 */
using ZenveVik.Utils;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Helpers;
using I2.Loc;
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    /// <summary>
    /// A Node component must exist beside this one, since hit points are read from its renderer.
    /// </summary>
    [RequireComponent(typeof(Node))]
    public sealed class NodeSkitariiRanger : NodeControllable<NodeSkitariiRangerData, SkitariiRanger, SkitariiRangerDataBase, NodeSkitariiRanger>, INodeDestroyable, INodeBuffable, INodeHacker, INodePlayable
    {
        public override void RefreshSearch()
        {
            // The base registration runs before this node adds itself to the buffable and
            // destroyable lists, which Despawn later clears.
            base.RefreshSearch();
            Search.INodeBuffables.Add(this);
            Search.INodeDestroyables.Add(this);
        }

        protected override void Prepare()
        {
        }


        protected override void Initialize()
        {
            // The data receives this node so it can add its attributes and replace its buff
            // container.
            data.Initialize(this);
        }

        protected override bool CanUseTacticalPoint()
        {
            return false;
        }

        protected override void Despawn()
        {
            Search.INodeBuffables.Remove(this);
            Search.INodeDestroyables.Remove(this);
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
        bool INodeDestroyable.IsReviveable()
        {
            // One revival only: once Revive has raised revivedTimes to 1 this answers false,
            // whatever isRevivable holds.
            if(data.revivedTimes > 0) { return false; }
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
        void INodeDestroyable.Revive()
        {
            // Revive only bumps the counter that IsReviveable and GetRevivedTimes consult.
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
        int INodeDestroyable.ReviveCountdown
        {
            get => data.reviveCountdown;
            set => data.reviveCountdown = value;
        }

        IEnumerable<Transform> INodeDestroyable.GetHitPoints()
        {
            // A lazy iterator: the renderer lookup happens when the sequence is enumerated, not
            // when this is called.
            foreach (Transform point in Node.nodeRenderer.GetPoints("_HIT_"))
                yield return point;
        }

        Transform INodeDestroyable.GetDefaultHitPoint()
        {
            // Enumerates the hit points and takes the first; with no "_HIT_" point First throws
            // InvalidOperationException.
            return ((INodeDestroyable)this).GetHitPoints().First();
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

        ITargetResearcher INodeHacker.GetTargetResearcher()
        {
            return data.noosphereRadius;
        }

        float INodeHacker.GetRadiusMax()
        {
            // The maximum of the area range built from GetNoosphereRange, so it tracks the
            // AttributeNoosphereRadius value.
            return ((ITargetResearcher)data.noosphereRadius).GetAreaRange().GetRange().Max;
        }

        INodeControllable INodeHacker.GetINodeControllable()
        {
            return this;
        }
        bool INodeHacker.CanCollect()
        {
            return false;
        }

        void INodeHacker.Collect(int nb)
        {
            // Accumulates nb into the turn counter read by GetNbCollect and zeroed by
            // ResetCollect.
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
        
        string INodePlayable.GetName()
        {
            return data.GetName();
        }
    }
    [System.Serializable]
    public class NodeSkitariiRangerData : NodeControllableData<SkitariiRangerDataBase, NodeSkitariiRanger, SkitariiRanger, NodeSkitariiRangerData>
    {
        /// <summary>
        /// Localization key set in Setup from the entity's base data and translated by GetName.
        /// </summary>
        private string unitName;
        /// <summary>
        /// Not serialized; Setup and Inject both create it anew with GetNoosphereRange as its range
        /// source.
        /// </summary>
        [NonSerialized]
        public TargetResearcherNoosphere noosphereRadius;
        public BuffContainer buffs = new BuffContainer();

        protected override void Inject(NodeSkitariiRangerData oldData, NodeSkitariiRangerData newData)
        {
            newData.unitName = oldData.unitName;
            // The researcher is skipped by serialization, so a new one is created here instead of
            // copied.
            newData.noosphereRadius = new TargetResearcherNoosphere(GetNoosphereRange);
        }

        public override void Setup(SkitariiRanger entity)
        {
            base.Setup(entity);
            this.unitName = entity.baseData.unitName;
            this.noosphereRadius = new TargetResearcherNoosphere(GetNoosphereRange);
        }

        public override void Initialize(NodeSkitariiRanger node)
        {
            base.Initialize(node);
            // The radius starts at 0, giving a noosphere range of 0 to 0 until the attribute value
            // changes.
            attributes.Add(new AttributeNoosphereRadius(0));
            attributes.Add(new AttributeCognitionPointCollect(0));
            // A new container replaces the one from the field initializer, so buffs held earlier
            // are dropped.
            buffs = new BuffContainer();
        }

        public string GetName()
        {
            return LocalizationManager.GetTranslation(unitName);
        }

        private ValueRangeFloat GetNoosphereRange(ValueRangeFloat range)
        {
            // The passed range is ignored. With a radius attribute of 2.5 this gives Min 0 and Max
            // 2.5.
            return new ValueRangeFloat() { Min = 0, Max = attributes.GetValue<AttributeNoosphereRadius>() };
        }
    }
}
