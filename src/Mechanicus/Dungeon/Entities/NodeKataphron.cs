/*
 * Links a Kataphron unit's scene object to its NodeKataphronData and exposes that data to the
 * dungeon systems through the destroyable, buffable, hacker, playable and sound-attachable
 * interfaces. RefreshSearch registers the node in the buffable and destroyable lists, and Despawn
 * removes it from the same two. Most interface members read or write fields of data directly. The
 * hacker members hand out the data's noosphere researcher and refuse collection, but they still
 * count collected points in data.nbCollectThisTurn. Update fires the private OnUpdate delegate
 * each frame, and the IFmodAttachable event feeds subscribers into it.
 */
using ZenveVik.Utils;
using ZenveVik.Utils.Fmod;
using I2.Loc;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    [RequireComponent(typeof(Node))]
    public sealed class NodeKataphron : NodeControllable<NodeKataphronData, Kataphron, KataphronDataBase, NodeKataphron>, INodeDestroyable, INodeBuffable, IFmodAttachable, INodeHacker, INodePlayable
    {
        /// <summary>
        /// Returned as the default hit point. GetHitPoints reads the renderer's "_HIT_" points
        /// instead.
        /// </summary>
        [SerializeField] private Transform defaultHitPoint;
        [SerializeField] private Transform defaultSearchPoint;

        //Fmod events
        public FmodEventInstance sfxMoveEvent;

        //Fmod functionnality
        private Action<float> OnUpdate;

        private void Update()
        {
            // Each frame, every handler subscribed through IFmodAttachable.OnUpdate receives
            // Time.deltaTime. With no subscribers, nothing is called.
            OnUpdate?.Invoke(Time.deltaTime);
        }

        //======================\\
        //GENERIC SECTION
        //======================\\
        public override void RefreshSearch()
        {
            base.RefreshSearch();
            // Each list added to here has a matching Remove in Despawn. The two methods must
            // change together, or a despawned node stays in a search list.
            INodeBuffables.Add(this);
            INodeDestroyables.Add(this);
        }

        protected override void Prepare()
        {
            // The node itself is passed to the move sound as its IFmodAttachable owner.
            sfxMoveEvent = new FmodEventInstance("event:/ANIMATIONS_PERSONNAGES/KATAPHRON/M_Anim_KATAPHRON_Pas", this);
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
            INodeBuffables.Remove(this);
            INodeDestroyables.Remove(this);
        }

        protected override Transform GetDefaultSearchPoint()
        {
            return defaultSearchPoint;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // sfxMoveEvent stays null until Prepare assigns it, hence the null-conditional call.
            sfxMoveEvent?.Stop(0.3f);
        }

        //======================\\
        //INodeDestroyable SECTION
        //======================\\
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
            // The unit is destroyable only while its data is active.
            return data.isActive;
        }

        bool INodeDestroyable.IsReviveable()
        {
            // Allows at most one revive. Once Revive has raised revivedTimes above 0, this returns
            // false whatever isRevivable holds.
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
            // Each revive raises the counter that IsReviveable and GetRevivedTimes read.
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
            get
            {
                return data.reviveCountdown;
            }
            set
            {
                data.reviveCountdown = value;
            }
        }

        IEnumerable<Transform> INodeDestroyable.GetHitPoints()
        {
            // Yields the renderer's "_HIT_" points lazily. Nothing is read until the caller
            // enumerates the result.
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
            // No disintegration task is provided, so callers receive null.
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

        //=========================\\
        //NodeIBuffableCall INTERFACE
        //=========================\\
        BuffContainer INodeBuffable.GetBuffs()
        {
            return data.buffs;
        }

        //=========================\\
        //NodeIHackerCall INTERFACE
        //=========================\\
        ITargetResearcher INodeHacker.GetTargetResearcher()
        {
            // Hands out the same researcher instance that the data built in Setup or Inject.
            return data.noosphereRadius;
        }

        float INodeHacker.GetRadiusMax()
        {
            // The radius is the Max of the area range reported by the researcher that
            // GetTargetResearcher returns.
            return ((ITargetResearcher)data.noosphereRadius).GetAreaRange().GetRange().Max;
        }

        INodeControllable INodeHacker.GetINodeControllable()
        {
            return this;
        }

        bool INodeHacker.CanCollect()
        {
            // This unit reports that it cannot collect, and its per-turn maximum is 0. Collect and
            // GetNbCollect still keep a per-turn count in data.nbCollectThisTurn, and ResetCollect
            // sets it back to 0.
            return false;
        }

        void INodeHacker.Collect(int nb)
        {
            // The count builds up across calls. For example, Collect(2) then Collect(3) makes
            // GetNbCollect return 5 until ResetCollect runs.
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

        event Action<float> IFmodAttachable.OnUpdate
        {
            // The explicit add and remove accessors move external subscriptions onto the private
            // OnUpdate delegate that Update invokes.
            add
            {
                OnUpdate += value;
            }
            remove
            {
                OnUpdate -= value;
            }
        }

        Vector3 IFmodAttachable.GetPosition()
        {
            // Reports the world position of the node's transform.
            return transform.position;
        }
    }
}
