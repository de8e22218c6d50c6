/*
 * Links a Canoptek Wraith unit's scene object to its data and exposes it as destroyable, buffable,
 * tactical-point collectable and sound-attachable. RefreshSearch registers it in three search
 * lists, and Despawn clears all three again. It owns two sounds: a move sound, and a presence
 * sound that Initialize starts and OnDestroy stops. Once its health is 0 and it still holds
 * tactical points, Collect drains those points and Refill tops them back up to the maximum. A
 * wraith-specific task loads its data and a wraith-specific action handles its death.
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
    public sealed class NodeNecronCanoptekWraith : NodeControllable<NodeNecronCanoptekWraithData, NecronCanoptekWraith, NecronCanoptekWraithDataBase, NodeNecronCanoptekWraith>, INodeDestroyable, INodeBuffable, INodeTacticalPointCollectable, IFmodAttachable
    {
        /// <summary>
        /// Returned as the default hit point. GetHitPoints reads the renderer's "_HIT_" points
        /// instead.
        /// </summary>
        [SerializeField] private Transform defaultHitPoint;
        [SerializeField] private Transform defaultSearchPoint;

        //Fmod events
        public FmodEventInstance sfxPresenceEvent;
        public FmodEventInstance sfxMoveEvent;

        //Fmod functionnality
        private Action<float> OnUpdate;

        private void Update()
        {
            // Each frame, every handler subscribed through IFmodAttachable.OnUpdate receives
            // Time.deltaTime.
            OnUpdate?.Invoke(Time.deltaTime);
        }

        //======================\\
        //GENERIC SECTION
        //======================\\
        public override void RefreshSearch()
        {
            base.RefreshSearch();
            INodeBuffables.Add(this);
            INodeDestroyables.Add(this);
            // The collectable list is the third registration, and each of the three has a matching
            // Remove in Despawn.
            INodeTacticalPointCollectables.Add(this);
        }

        protected override void Prepare()
        {
            // Both sounds get this node as their IFmodAttachable owner.
            sfxMoveEvent = new FmodEventInstance("event:/ANIMATIONS_PERSONNAGES/CANOPTEK_WRAITH/M_Anim_CANOPTEK_WRAITH_Pas", this);
            sfxPresenceEvent = new FmodEventInstance("event:/ANIMATIONS_PERSONNAGES/CANOPTEK_WRAITH/M_Anim_CANOPTEK_WRAITH_Presence", this);
        }

        protected override void Initialize()
        {
            data.Initialize(this);
            // The presence sound starts once the data is initialized and plays until OnDestroy
            // stops it. The null check covers the case where Prepare has not assigned it.
            sfxPresenceEvent?.Start(1f, null);
        }

        protected override bool CanUseTacticalPoint()
        {
            return false;
        }

        protected override void Despawn()
        {
            INodeBuffables.Remove(this);
            INodeDestroyables.Remove(this);
            INodeTacticalPointCollectables.Remove(this);
        }

        protected override Transform GetDefaultSearchPoint()
        {
            return defaultSearchPoint;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            sfxMoveEvent?.Stop(0.3f);
            // Both sound instances are stopped, since the presence sound otherwise keeps running
            // from Initialize onward.
            sfxPresenceEvent?.Stop(0.3f);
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
            // Allows at most one revive. After the first Revive this is false even when
            // isRevivable is true.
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
            return defaultHitPoint;
        }

        ITaskINodeDestroyable INodeDestroyable.GetTaskDisintegrated()
        {
            // No disintegration task is provided, so callers receive null.
            return null;
        }

        ActionINodeDestroyableKilled INodeDestroyable.GetActionKill()
        {
            // Death runs ActionNodeNecronCanoptekWraithKilled and not the default kill action.
            return new ActionNodeNecronCanoptekWraithKilled(this);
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

        //=======================\\
        //INodeCollectable SECTION
        //=========================\\
        bool INodeTacticalPointCollectable.Active
        {
            get
            {
                // Active mirrors the controllable's IsActive. The setter ignores its value, so
                // assigning Active has no effect.
                return ((INodeControllable)this).IsActive();
            }
            set
            {
                return;
            }
        }

        void INodeTacticalPointCollectable.Reset()
        {
            // Nothing is reset here. Only Collect and Refill change the tactical points.
            return;
        }

        bool INodeTacticalPointCollectable.CanBeCollected()
        {
            // The unit can be collected only when health is exactly 0 and points remain. For
            // example, health 0 with 3 points gives true, while health 5, or 0 points, gives
            // false.
            if (data.life.Get(EntityLife.TYPE.HEALTH) != 0)
            {
                return false;
            }

            if (data.tacticalPoint == 0)
            {
                return false;
            }

            return true;
        }

        void INodeTacticalPointCollectable.Collect(int nb)
        {
            // Subtracts nb but keeps the result between 0 and the current amount. With 5 points,
            // Collect(3) leaves 2, Collect(7) leaves 0, and a negative nb leaves 5.
            data.tacticalPoint = Mathf.Clamp(data.tacticalPoint - nb, 0, data.tacticalPoint);
        }

        public void Refill(int nb)
        {
            // Adds nb and caps the result at tacticalPointMax. With 2 of 5 points, Refill(2) gives
            // 4 and Refill(10) gives 5. A negative nb lowers the value, but never below 0.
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
            // These are the same renderer "_HIT_" points the destroyable side yields.
            foreach (Transform point in Node.nodeRenderer.GetPoints("_HIT_"))
            {
                yield return point;
            }
        }

        bool INodeTacticalPointCollectable.IsProps()
        {
            // The wraith reports itself as a unit, not a prop.
            return false;
        }

        float INodeTacticalPointCollectable.GetVfxCollectSizeMultiplier()
        {
            // The collect effect is shown at its unscaled size.
            return 1f;
        }

        protected override Blackbox.Tasks.ITaskLoadData GetLoadTask()
        {
            // Supplies TaskLoadDataNodeNecronCanoptekWraith in place of the base load task.
            return new TaskLoadDataNodeNecronCanoptekWraith(this);
        }

        event Action<float> IFmodAttachable.OnUpdate
        {
            add
            {
                // The explicit accessors move external subscriptions onto the private OnUpdate
                // delegate that Update invokes.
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
