/*
 * Binds a servitor entity to a dungeon node so the dungeon can damage it, buff it, use it as a
 * hacker and name it to the player. NodeServitor registers itself in the shared Search lists when
 * searches refresh and leaves them on despawn. It answers each interface call by reading or
 * writing its NodeServitorData. That data is filled by Setup from the entity's base data, then
 * extended by Initialize with two attributes and a new buff container, and it reports its
 * noosphere range through a callback that reads the current radius attribute.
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
    /// Needs a Node on the same GameObject; the hit point lookup reads Node.nodeRenderer.
    /// </summary>
    [RequireComponent(typeof(Node))]
    public sealed class NodeServitor : NodeControllable<NodeServitorData, Servitor, ServitorDataBase, NodeServitor>, INodeDestroyable, INodeBuffable, INodeHacker, INodePlayable
    {
        public override void RefreshSearch()
        {
            // Base registrations run first, then this node joins the buffable and destroyable
            // lists; Despawn removes it from exactly these two.
            base.RefreshSearch();
            Search.INodeBuffables.Add(this);
            Search.INodeDestroyables.Add(this);
        }

        protected override void Prepare()
        {
        }


        protected override void Initialize()
        {
            // Passes itself to the data so the data's Initialize can add the noosphere and
            // cognition collect attributes and reset the buffs.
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
            // Revival is allowed at most once: after one Revive call revivedTimes is 1, so this
            // returns false even when isRevivable is true.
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
            // Only counts the revival; IsReviveable and GetRevivedTimes read this counter.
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
            // Yields lazily, so the renderer is queried only when a caller enumerates the result.
            foreach (Transform point in Node.nodeRenderer.GetPoints("_HIT_"))
                yield return point;
        }

        Transform INodeDestroyable.GetDefaultHitPoint()
        {
            // First throws InvalidOperationException when the renderer yields no "_HIT_" points,
            // so the model needs at least one.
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
            // Reads the maximum of the researcher built over GetNoosphereRange, whose Max comes
            // from AttributeNoosphereRadius.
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
            // Adds nb to the per-turn counter; GetNbCollect reads it and ResetCollect sets it back
            // to 0.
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
    public class NodeServitorData : NodeControllableData<ServitorDataBase, NodeServitor, Servitor, NodeServitorData>
    {
        /// <summary>
        /// Localization key copied from the entity's base data in Setup; GetName translates it on
        /// each call.
        /// </summary>
        private string unitName;

        /// <summary>
        /// Excluded from serialization, so Setup and Inject each build a new one around
        /// GetNoosphereRange.
        /// </summary>
        [NonSerialized]
        public TargetResearcherNoosphere noosphereRadius;

        public BuffContainer buffs = new BuffContainer();

        protected override void Inject(NodeServitorData oldData, NodeServitorData newData)
        {
            newData.unitName = oldData.unitName;
            // The researcher is not serialized, so it is rebuilt here rather than carried over
            // from oldData.
            newData.noosphereRadius = new TargetResearcherNoosphere(GetNoosphereRange);
        }

        public override void Setup(Servitor entity)
        {
            base.Setup(entity);
            this.unitName = entity.baseData.unitName;
            this.noosphereRadius = new TargetResearcherNoosphere(GetNoosphereRange);
        }

        public override void Initialize(NodeServitor node)
        {
            base.Initialize(node);
            // Both attributes are created with 0, so the noosphere range is 0 to 0 while the
            // radius attribute stays at that value.
            attributes.Add(new AttributeNoosphereRadius(0));
            attributes.Add(new AttributeCognitionPointCollect(0));
            // Replaces the container made by the field initializer, so buffs from before
            // Initialize are not kept.
            buffs = new BuffContainer();
        }

        public string GetName()
        {
            return LocalizationManager.GetTranslation(unitName);
        }

        private ValueRangeFloat GetNoosphereRange(ValueRangeFloat range)
        {
            // Ignores the incoming range. A radius attribute of 4 gives Min 0 and Max 4.
            return new ValueRangeFloat() { Min = 0, Max = attributes.GetValue<AttributeNoosphereRadius>() };
        }
    }
}
