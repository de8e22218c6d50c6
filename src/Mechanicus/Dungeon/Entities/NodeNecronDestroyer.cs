/*
 * Represents a dungeon entity that joins the Search registries for buffable, destroyable and
 * tactical-point collectable nodes and serves as an FMOD attach point. Prepare creates its
 * movement sound event with this object as owner, Update forwards each frame's delta time to the
 * listeners added through the IFmodAttachable event, and OnDestroy stops the sound event. It
 * supplies two turn entries, at initiative -1000 and 1000. The interface members read and write
 * fields of NodeNecronDestroyerData, and its default hit point is a serialized transform rather
 * than a renderer point.
 */
using ZenveVik.Engine3D;
using ZenveVik.PathFinding;
using ZenveVik.Utils;
using ZenveVik.Utils.Fmod;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Helpers;
using System;
using System.Collections.Generic;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Skills;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    using Data = Mechanicus.Data.Entities.NecronDestroyer;
    using DataBase = Mechanicus.Data.Entities.NecronDestroyerDataBase;

    [RequireComponent(typeof(Node))]
    public sealed class NodeNecronDestroyer : NodeControllable<NodeNecronDestroyerData, Data, DataBase, NodeNecronDestroyer>, INodeDestroyable, INodeBuffable, INodeTacticalPointCollectable, IFmodAttachable
    {
        /// <summary>
        /// Returned as is by GetDefaultHitPoint, independent of the _HIT_ renderer points; null if
        /// left unassigned in the inspector.
        /// </summary>
        [SerializeField] 
        private Transform                   defaultHitPoint;
        
        /// <summary>
        /// Returned by the GetDefaultSearchPoint override.
        /// </summary>
        [SerializeField] 
        private Transform                   defaultSearchPoint;
        
        /// <summary>
        /// Created in Prepare with this entity as its attachable owner; OnDestroy stops it.
        /// </summary>
        public FmodEventInstance            sfxMoveEvent;

        /// <summary>
        /// Backing delegate for IFmodAttachable.OnUpdate; null while nothing is subscribed.
        /// </summary>
        private Action<float>                   OnUpdate;

        public NodeNecronDestroyer() : base() 
        {
        }
        
        
        private void Update()
        {
            // Passes the frame's delta time to subscribers; the null-conditional skips the call
            // when none are attached.
            OnUpdate?.Invoke(Time.deltaTime);
        }

        public override void RefreshSearch()
        {
            base.RefreshSearch();
            Search.INodeBuffables.Add(this);
            Search.INodeDestroyables.Add(this);
            Search.INodeTacticalPointCollectables.Add(this);
        }

        #region EntityCore
        
        protected override void Prepare()
        {
            sfxMoveEvent = new FmodEventInstance("event:/ANIMATIONS_PERSONNAGES/DESTROYER_et_DESTROYER_HEAVY/M_Anim_DESTROYER_et_DESTROYER_HEAVY_Pas", this);
            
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
            Search.INodeBuffables.Remove(this);
            Search.INodeDestroyables.Remove(this);
            Search.INodeTacticalPointCollectables.Remove(this);
        }
        
        protected override Transform GetDefaultSearchPoint()
        {
            return defaultSearchPoint;
        }
        
        /// <summary>
        /// Two entries for the same entity, the first with initiative -1000 and the second with
        /// 1000, giving it a slot at each end of the initiative scale.
        /// </summary>
        protected override IEnumerable<TurnEntityControllable> GetTurnEntityControllables()
        {
            TurnEntityControllable entityControllableStart = new TurnEntityControllable(this);
            entityControllableStart.SetInitiative(-1000);
            yield return entityControllableStart;
            
            TurnEntityControllable entityControllableEnd = new TurnEntityControllable(this);
            entityControllableEnd.SetInitiative(1000);
            yield return entityControllableEnd;
        }
        
        protected override void OnDestroy()
        {
            // Runs base cleanup first, then stops the move sound with 0.3; the null-conditional
            // covers an entity destroyed before Prepare ran.
            base.OnDestroy();
            sfxMoveEvent?.Stop(.3f);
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
            return data.isActive;
        }

        bool INodeDestroyable.IsReviveable()
        {
                // One revival at most: any earlier Revive blocks it, otherwise isRevivable
                // decides.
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
            // Only counts the revival, which IsReviveable and GetRevivedTimes read.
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
            foreach (var point in Node.nodeRenderer.GetPoints("_HIT_"))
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
            // Uses a kill action specific to this entity instead of the default one.
            return new ActionNodeNecronDestroyerKilled(this);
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
        #region INodeTacticalPointCollectable

        bool INodeTacticalPointCollectable.Active
        {
            get => ((INodeControllable)this).IsActive();
            set { }
        }

        void INodeTacticalPointCollectable.Reset()
        {
        }

        bool INodeTacticalPointCollectable.CanBeCollected()
        {
            // Collectable only when health is exactly zero and at least one point is left.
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
            // Clamped between 0 and the current value, so collecting never raises the count: 1
            // minus 2 gives -1, clamped to 0.
            data.tacticalPoint = Mathf.Clamp(data.tacticalPoint -nb, 0, data.tacticalPoint);
        }
        
        public void Refill(int nb)
        {
            // Raised by nb and capped at tacticalPointMax, which Setup sets to 1.
            data.tacticalPoint = Mathf.Clamp(data.tacticalPoint +nb, 0, data.tacticalPointMax);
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
            
            foreach (var point in Node.nodeRenderer.GetPoints("_HIT_"))
            {
                yield return point;
            }
        }

        bool INodeTacticalPointCollectable.IsProps()
        {
            return false;
        }

        float INodeTacticalPointCollectable.GetVfxCollectSizeMultiplier()
        {
            return 1;
        }
        
        #endregion
        
        protected override ITaskLoadData GetLoadTask()
        {
            return new TaskLoadDataNodeNecronDestroyer(this);
        }

        #region IFmodAttachable
        
        event Action<float> IFmodAttachable.OnUpdate
        {
            // Routes subscriptions to the private OnUpdate delegate that Update invokes every
            // frame.
            add => OnUpdate += value;
            remove => OnUpdate -= value;
        }

        Vector3 IFmodAttachable.GetPosition()
        {
            // Uses the transform's world position, not Node.Position.
            return transform.position;
        }
        
        #endregion
    }
}
