/*
 * Kastelan robot node that is controllable, destroyable, buffable, a hacker and playable, with
 * most answers read from its data. RefreshSearch adds it to the buffable and destroyable Search
 * lists on top of the base refresh, and Despawn removes it from them. Initialize passes the node
 * to data.Initialize. It can be revived at most once, and as a hacker it cannot collect and has a
 * per-turn maximum of 0, yet Collect still accumulates a count until ResetCollect clears it.
 */
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Data.Entities;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    [RequireComponent(typeof(Node))]
    public sealed class NodeKastelanRobot : NodeControllable<NodeKastelanRobotData, KastelanRobot,
        KastelanRobotDataBase,
        NodeKastelanRobot>, INodeDestroyable, INodeBuffable, INodeHacker, INodePlayable
    {
        #region Properties

        [SerializeField] private Transform defaultHitPoint;
        [SerializeField] private Transform defaultSearchPoint;
        public Transform incendineCombustor;

        #endregion

        #region MonoBehaviour

        public override void RefreshSearch()
        {
            // The base refresh runs first, then the node joins the two extra lists that Despawn
            // later leaves.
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

        protected override Transform GetDefaultSearchPoint()
        {
            return defaultSearchPoint;
        }

        #endregion

        #region INodeDestroyable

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
            // Destroyable only while active.
            return data.isActive;
        }

        bool INodeDestroyable.IsReviveable()
        {
            // Revivable only if never revived and flagged revivable; after one Revive,
            // revivedTimes is 1 and this returns false.
            if (data.revivedTimes > 0)
            {
                return false;
            }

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
            // Only raises the counter; revival itself happens elsewhere.
            data.revivedTimes++;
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
            // Evaluated lazily, so the renderer is queried only when the caller enumerates.
            foreach (Transform point in Node.nodeRenderer.GetPoints("_HIT_"))
            {
                yield return point;
            }
        }

        Transform INodeDestroyable.GetDefaultHitPoint()
        {
            return defaultHitPoint;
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

        #endregion

        #region INodeBuffable

        BuffContainer INodeBuffable.GetBuffs()
        {
            return data.buffs;
        }

        #endregion

        #region INodeHacker

        ITargetResearcher INodeHacker.GetTargetResearcher()
        {
            return data.noosphereRadius;
        }

        float INodeHacker.GetRadiusMax()
        {
            // The cast reaches GetAreaRange through ITargetResearcher; the upper bound of that
            // range is the hacking radius.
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
            // Accumulates even though CanCollect is false; e.g. two Collect(2) calls leave 4 until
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
            // Returns the same name as INodeDestroyable.GetName.
            return data.GetName();
        }

        #endregion
    }
}
