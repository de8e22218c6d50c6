/*
 * Places a melee skitarii ranger entity on a dungeon node and exposes it as destroyable, buffable,
 * hacker and playable. NodeSkitariiRangerMelee joins the Search buffable and destroyable lists
 * when searches refresh and leaves both on despawn. Its interface members delegate to
 * NodeSkitariiRangerMeleeData or return constants. The data is set up from the entity's base data,
 * which supplies the name key and a noosphere researcher. Initialize then adds the noosphere
 * radius and cognition collect attributes and resets the buffs, and the researcher derives its
 * range from the radius attribute whenever asked.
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
    /// Requires a Node on the same GameObject; its renderer provides the hit points.
    /// </summary>
    [RequireComponent(typeof(Node))]
    public sealed class NodeSkitariiRangerMelee : NodeControllable<NodeSkitariiRangerMeleeData, SkitariiRangerMelee, SkitariiRangerMeleeDataBase, NodeSkitariiRangerMelee>, INodeDestroyable, INodeBuffable, INodeHacker, INodePlayable
    {
        public override void RefreshSearch()
        {
            // After the base registrations, this node is listed as buffable and destroyable;
            // Despawn reverses both additions.
            base.RefreshSearch();
            Search.INodeBuffables.Add(this);
            Search.INodeDestroyables.Add(this);
        }

        protected override void Prepare()
        {
        }


        protected override void Initialize()
        {
            // Hands this node to the data, whose Initialize adds attributes and creates a new buff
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
            // A node can be revived once at most: a nonzero revivedTimes blocks revival before
            // isRevivable is read.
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
            // Incrementing this counter is all Revive does; it is what stops a second revival.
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
            // The renderer is searched only when the caller starts enumerating, because this is an
            // iterator.
            foreach (Transform point in Node.nodeRenderer.GetPoints("_HIT_"))
                yield return point;
        }

        Transform INodeDestroyable.GetDefaultHitPoint()
        {
            // Takes the first "_HIT_" point; First throws InvalidOperationException if the
            // renderer has none.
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
            // Max of the area range produced by GetNoosphereRange, i.e. the current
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
            // Adds nb to this turn's count; GetNbCollect returns it and ResetCollect clears it to
            // 0.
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
    public class NodeSkitariiRangerMeleeData : NodeControllableData<SkitariiRangerMeleeDataBase, NodeSkitariiRangerMelee, SkitariiRangerMelee, NodeSkitariiRangerMeleeData>
    {
        /// <summary>
        /// Localization key copied in Setup from the entity's base data; GetName looks up its
        /// translation every time.
        /// </summary>
        private string unitName;
        /// <summary>
        /// Marked NonSerialized, so it is rebuilt in both Setup and Inject with GetNoosphereRange
        /// as its callback.
        /// </summary>
        [NonSerialized]
        public TargetResearcherNoosphere noosphereRadius;
        public BuffContainer buffs = new BuffContainer();

        protected override void Inject(NodeSkitariiRangerMeleeData oldData, NodeSkitariiRangerMeleeData newData)
        {
            newData.unitName = oldData.unitName;
            // Because serialization skips the researcher, a new one is made here rather than taken
            // from oldData.
            newData.noosphereRadius = new TargetResearcherNoosphere(GetNoosphereRange);
        }

        public override void Setup(SkitariiRangerMelee entity)
        {
            base.Setup(entity);
            this.unitName = entity.baseData.unitName;
            this.noosphereRadius = new TargetResearcherNoosphere(GetNoosphereRange);
        }

        public override void Initialize(NodeSkitariiRangerMelee node)
        {
            base.Initialize(node);
            // Both attributes are created with 0, so the noosphere range is 0 to 0 while the
            // radius attribute remains there.
            attributes.Add(new AttributeNoosphereRadius(0));
            attributes.Add(new AttributeCognitionPointCollect(0));
            // Overwrites the container from the field initializer, discarding any buffs it held.
            buffs = new BuffContainer();
        }

        public string GetName()
        {
            return LocalizationManager.GetTranslation(unitName);
        }

        private ValueRangeFloat GetNoosphereRange(ValueRangeFloat range)
        {
            // The argument is not used. A radius attribute of 3 yields Min 0 and Max 3.
            return new ValueRangeFloat() { Min = 0, Max = attributes.GetValue<AttributeNoosphereRadius>() };
        }
    }
}
