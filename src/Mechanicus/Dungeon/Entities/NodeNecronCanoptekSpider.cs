/*
 * Links a Canoptek Spider unit's scene object to its data and exposes it through the destroyable,
 * buffable and sound-attachable interfaces. RefreshSearch adds the node to the buffable and
 * destroyable lists, and Despawn removes it from both. The destroyable and buffable members
 * forward to data, and the default hit point is the first "_HIT_" point of the renderer. Update
 * fires the private OnUpdate delegate each frame, and the IFmodAttachable event feeds subscribers
 * into it. OnDestroy stops the move sound that Prepare created.
 */
using ZenveVik.Utils;
using ZenveVik.Utils.Fmod;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Helpers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public sealed class NodeNecronCanoptekSpider : NodeControllable<NodeNecronCanoptekSpiderData, NecronCanoptekSpider, NecronCanoptekSpiderDataBase, NodeNecronCanoptekSpider>, INodeDestroyable, INodeBuffable, IFmodAttachable
    {
        //Fmod events
        public FmodEventInstance sfxMoveEvent;

        //Fmod functionnality
        private Action<float> OnUpdate;

        private void Update()
        {
            // Each frame, every handler subscribed through IFmodAttachable.OnUpdate receives
            // Time.deltaTime. With none subscribed, nothing is called.
            OnUpdate?.Invoke(Time.deltaTime);
        }

        //======================\\
        //GENERIC SECTION
        //======================\\
        public override void RefreshSearch()
        {
            base.RefreshSearch();
            // Each list here has a matching Remove in Despawn. Both must change together, or a
            // despawned spider stays searchable.
            INodeBuffables.Add(this);
            INodeDestroyables.Add(this);
        }

        protected override void Prepare()
        {
            // The node itself is passed to the move sound as its IFmodAttachable owner.
            sfxMoveEvent = new FmodEventInstance("event:/ANIMATIONS_PERSONNAGES/SPYDER/M_Anim_SPYDER_Pas", this);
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

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // sfxMoveEvent is null until Prepare assigns it, hence the null-conditional call.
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
            // Allows at most one revive. Once revivedTimes is above 0, this returns false
            // regardless of isRevivable.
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
            // Raises the counter that IsReviveable and GetRevivedTimes read.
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
            // The renderer's "_HIT_" points are yielded lazily, only when the caller enumerates.
            foreach (Transform point in Node.nodeRenderer.GetPoints("_HIT_"))
            {
                yield return point;
            }
        }

        Transform INodeDestroyable.GetDefaultHitPoint()
        {
            // First() throws InvalidOperationException if the renderer has no "_HIT_" point, so
            // the prefab needs at least one. Otherwise the first point in renderer order is used.
            return ((INodeDestroyable)this).GetHitPoints().First();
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

        event Action<float> IFmodAttachable.OnUpdate
        {
            // The explicit accessors move external subscriptions onto the private OnUpdate
            // delegate that Update invokes.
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
