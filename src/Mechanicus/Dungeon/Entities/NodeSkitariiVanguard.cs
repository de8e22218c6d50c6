/*
 * Connects a skitarii vanguard entity to a dungeon node so the dungeon can destroy it, buff it,
 * treat it as a hacker and name it. NodeSkitariiVanguard enters the Search buffable and
 * destroyable lists on each refresh and is removed on despawn, with every interface member
 * delegating to NodeSkitariiVanguardData or returning a constant. The data takes its name key and
 * noosphere researcher in Setup, and gains noosphere and collect attributes plus a new buff
 * container in Initialize. A separate MonoBehaviour, NodeSkitariiVanguardAlphaPrimusSwitch,
 * toggles two GameObjects in opposite states for two display variants.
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
    /// A Node component has to be on the same GameObject; hit points come from its renderer.
    /// </summary>
    [RequireComponent(typeof(Node))]
    public sealed class NodeSkitariiVanguard : NodeControllable<NodeSkitariiVanguardData, SkitariiVanguard, SkitariiVanguardDataBase, NodeSkitariiVanguard>, INodeDestroyable, INodeBuffable, INodeHacker, INodePlayable
    {
        public override void RefreshSearch()
        {
            // Base registrations happen before this node enters the buffable and destroyable
            // lists; Despawn removes it from both.
            base.RefreshSearch();
            Search.INodeBuffables.Add(this);
            Search.INodeDestroyables.Add(this);
        }

        protected override void Prepare()
        {
        }


        protected override void Initialize()
        {
            // Gives the data this node so it can add its attributes and start a new buff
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
            // Only one revival is possible: after the first Revive, revivedTimes is 1 and this
            // returns false even if isRevivable is true.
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
            // Revive does nothing but raise the counter checked by IsReviveable.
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
            // As an iterator, this queries the renderer only when enumeration begins.
            foreach (Transform point in Node.nodeRenderer.GetPoints("_HIT_"))
                yield return point;
        }

        Transform INodeDestroyable.GetDefaultHitPoint()
        {
            // Returns the first "_HIT_" point; First throws InvalidOperationException when none
            // exist.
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
            // Maximum of the range from GetNoosphereRange, so it equals the current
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
            // Adds nb to the per-turn total that GetNbCollect reads and ResetCollect zeroes.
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
}

/// <summary>
/// Switches a model between two looks by setting two GameObjects active in opposite states; both
/// fields must be assigned or the calls throw.
/// </summary>
public class NodeSkitariiVanguardAlphaPrimusSwitch : MonoBehaviour
{
    public GameObject toEnable, toDisable;

    /// <summary>
    /// Shows toEnable and hides toDisable; SetNormal does the reverse.
    /// </summary>
    public void SetAlphaPrimus()
    {
        toEnable.SetActive(true);
        toDisable.SetActive(false);
    }

    public void SetNormal()
    {
        toEnable.SetActive(false);
        toDisable.SetActive(true);
    }
}

namespace Mechanicus.Dungeon.Entities
{
    [System.Serializable]
    public class NodeSkitariiVanguardData : NodeControllableData<SkitariiVanguardDataBase, NodeSkitariiVanguard, SkitariiVanguard, NodeSkitariiVanguardData>
    {
        /// <summary>
        /// Localization key taken from the entity's base data in Setup; GetName translates it each
        /// call.
        /// </summary>
        private string unitName;
        /// <summary>
        /// Excluded from serialization, so Setup and Inject each build a new researcher around
        /// GetNoosphereRange.
        /// </summary>
        [NonSerialized]
        public TargetResearcherNoosphere noosphereRadius;
        public BuffContainer buffs = new BuffContainer();

        protected override void Inject(NodeSkitariiVanguardData oldData, NodeSkitariiVanguardData newData)
        {
            newData.unitName = oldData.unitName;
            // Serialization does not keep the researcher, so it is recreated instead of copied
            // from oldData.
            newData.noosphereRadius = new TargetResearcherNoosphere(GetNoosphereRange);
        }

        public override void Setup(SkitariiVanguard entity)
        {
            base.Setup(entity);
            this.unitName = entity.baseData.unitName;
            this.noosphereRadius = new TargetResearcherNoosphere(GetNoosphereRange);
        }

        public override void Initialize(NodeSkitariiVanguard node)
        {
            base.Initialize(node);
            // Created with 0, the radius attribute makes the noosphere range 0 to 0 until its
            // value changes.
            attributes.Add(new AttributeNoosphereRadius(0));
            attributes.Add(new AttributeCognitionPointCollect(0));
            // The field initializer's container is replaced, so buffs held before Initialize are
            // lost.
            buffs = new BuffContainer();
        }

        public string GetName()
        {
            return LocalizationManager.GetTranslation(unitName);
        }

        private ValueRangeFloat GetNoosphereRange(ValueRangeFloat range)
        {
            // Ignores the given range. A radius attribute of 5 returns Min 0 and Max 5.
            return new ValueRangeFloat() { Min = 0, Max = attributes.GetValue<AttributeNoosphereRadius>() };
        }
    }
}
