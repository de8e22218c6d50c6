/*
 * Runs a heavy destroyer unit on the dungeon grid. The node component holds a
 * NodeNecronDestroyerHeavyData and answers the destroyable, buffable, tactical-point and
 * sound-attachment interfaces by reading or writing that data. RefreshSearch adds the node to
 * three search lists and Despawn removes it from the same three, so a list added to one must be
 * added to the other. Prepare creates the move sound bound to this node, OnDestroy stops it, and
 * Update passes frame time to whatever subscribed through IFmodAttachable.OnUpdate. The turn
 * system gets two separate turn entities for this one unit, at opposite initiatives.
 */
using ZenveVik.Engine3D;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using System;
using System.Collections.Generic;
using UnityEngine;
using ZenveVik.Utils.Fmod;
using DG.Tweening;
using I2.Loc;
using UnityEngine.Rendering.PostProcessing;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Data.Attributes;

namespace Mechanicus.Dungeon.Entities
{
    /// <summary>
    /// Unity adds a Node component next to this one if it is missing. Most interface members are
    /// implemented explicitly, so callers must go through the interface type; Refill is the only
    /// public tactical-point method.
    /// </summary>
    [RequireComponent(typeof(Node))]
    public sealed class NodeNecronDestroyerHeavy : NodeControllable<NodeNecronDestroyerHeavyData, NecronDestroyerHeavy, NecronDestroyerHeavyDataBase, NodeNecronDestroyerHeavy>, INodeDestroyable, INodeBuffable, INodeTacticalPointCollectable, IFmodAttachable, INodeNoospherable
    {
        /// <summary>
        /// Set in the inspector and returned as-is by GetDefaultHitPoint. The other units in this
        /// document take their first "_HIT_" point instead.
        /// </summary>
        [SerializeField]
        private Transform defaultHitPoint;
        [SerializeField]
        private Transform defaultSearchPoint;

        /// <summary>
        /// Public so other code can reach it. It is built in Prepare and stays null until then,
        /// which is why OnDestroy checks it.
        /// </summary>
        public FmodEventInstance sfxMoveEvent;

        /// <summary>
        /// Backing delegate for the explicit IFmodAttachable.OnUpdate event. It is null while
        /// nothing is subscribed.
        /// </summary>
        private Action < float > OnUpdate;
        /// <summary>
        /// Runs every frame and passes Time.deltaTime to the subscribers. The null check skips the
        /// call when none are left.
        /// </summary>
        private void Update()
        {
            if (OnUpdate != null)
            {
                OnUpdate.Invoke(Time.deltaTime);
            }
        }

        /// <summary>
        /// The base refresh runs first, then the node joins the buffable, destroyable and
        /// tactical-point search lists.
        /// </summary>
        public override void RefreshSearch()
        {
            base.RefreshSearch();

            INodeBuffables.Add(this);
            INodeDestroyables.Add(this);
            INodeTacticalPointCollectables.Add(this);
        }

        /// <summary>
        /// The node is passed as the IFmodAttachable owner, so the sound instance can read its
        /// position and per-frame updates through this class.
        /// </summary>
        protected override void Prepare()
        {
            sfxMoveEvent = new FmodEventInstance("event:/ANIMATIONS_PERSONNAGES/DESTROYER_et_DESTROYER_HEAVY/M_Anim_DESTROYER_et_DESTROYER_HEAVY_Pas", this);
        }

        /// <summary>
        /// data.Initialize gives the data a fresh buff container for this node.
        /// </summary>
        protected override void Initialize()
        {
            data.Initialize(this);
        }

        protected override bool CanUseTacticalPoint()
        {
            return false;
        }

        /// <summary>
        /// Removes the node from exactly the lists RefreshSearch added it to.
        /// </summary>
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

        /// <summary>
        /// Yields two distinct turn entities for the same node, the first at initiative -1000 and
        /// the second at 1000, so the unit holds two slots in the turn order.
        /// </summary>
        protected override IEnumerable<TurnEntityControllable> GetTurnEntityControllables()
        {
            TurnEntityControllable turnEntity = new TurnEntityControllable(this);
            turnEntity.SetInitiative(-1000);
            yield return turnEntity;

            turnEntity = new TurnEntityControllable(this);
            turnEntity.SetInitiative(1000);
            yield return turnEntity;
        }



        /// <summary>
        /// Runs the base teardown first, then stops the move sound with 0.3f passed to Stop. It is
        /// skipped if Prepare never ran.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();

            if (sfxMoveEvent != null)
            {
                sfxMoveEvent.Stop(0.3f);
            }
        }

        #region Destroyable interface

        /// <summary>
        /// The destroyable members below only forward to data or to fixed values. Name, life, armor
        /// and flags all come from the data object.
        /// </summary>
        string INodeDestroyable.GetName()
        {
            return data.GetName();
        }

        EntityLife INodeDestroyable.GetLife()
        {
            return data.life;
        }

        /// <summary>
        /// Comes from the entity's static base data, not from the per-node data.
        /// </summary>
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

        /// <summary>
        /// Allows one revive at most. After a single Revive, revivedTimes is 1 and this returns
        /// false even when isRevivable is true.
        /// </summary>
        bool INodeDestroyable.IsReviveable()
        {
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

        /// <summary>
        /// Only counts the revive, which is what makes IsReviveable refuse a second one.
        /// </summary>
        void INodeDestroyable.Revive()
        {
            data.revivedTimes++;
        }

        /// <summary>
        /// No cleanup on death for this unit.
        /// </summary>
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

        /// <summary>
        /// Reads and writes straight through to the data, so the countdown lives with the saved
        /// state.
        /// </summary>
        int INodeDestroyable.ReviveCountdown
        {
            get { return data.reviveCountdown; }
            set { data.reviveCountdown = value; }
        }

        /// <summary>
        /// Yields lazily, so the renderer's "_HIT_" points are looked up again on each enumeration.
        /// </summary>
        IEnumerable<Transform> INodeDestroyable.GetHitPoints()
        {
            foreach (Transform point in this.Node.nodeRenderer.GetPoints("_HIT_"))
            {
                yield return point;
            }
        }



        Transform INodeDestroyable.GetDefaultHitPoint()
        {
            return defaultHitPoint;
        }

        #region Actions

        ITaskINodeDestroyable INodeDestroyable.GetTaskDisintegrated()
        {
            return null;
        }

        ActionINodeDestroyableKilled INodeDestroyable.GetActionKill()
        {
            // Uses a kill action specific to this unit; the other units in this document use the
            // default kill action.
            return new ActionNodeNecronDestroyerHeavyKilled(this);
        }

        ActionINodeDestroyableDisintegrate INodeDestroyable.GetActionDisintegrate()
        {
            return new ActionINodeDestroyableDisintegrateDefault(this);
        }

        #endregion

        #endregion

        #region Buffable interface

        BuffContainer INodeBuffable.GetBuffs()
        {
            return data.buffs;
        }

        #endregion

        #region TacticalPoint interface

        /// <summary>
        /// The getter mirrors the controllable's active state. Assignments are ignored.
        /// </summary>
        bool INodeTacticalPointCollectable.Active
        {
            get
            {
                return ((INodeControllable)this).IsActive();
            }
            set
            {
            }
        }

        void INodeTacticalPointCollectable.Reset()
        {
        }

        /// <summary>
        /// Collectable only when health is exactly 0 and at least one point remains. A live unit,
        /// or one already drained, returns false.
        /// </summary>
        bool INodeTacticalPointCollectable.CanBeCollected()
        {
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

        /// <summary>
        /// The upper bound is the current value, so collecting can never raise it. With 1 point: nb
        /// 3 gives -2, clamped to 0; nb -2 gives 3, clamped back to 1.
        /// </summary>
        void INodeTacticalPointCollectable.Collect(int nb)
        {
            data.tacticalPoint = Mathf.Clamp(data.tacticalPoint - nb, 0, data.tacticalPoint);
        }

        /// <summary>
        /// Capped at tacticalPointMax. With 0 of max 1, Refill(5) gives 5, clamped to 1.
        /// </summary>
        public void Refill(int nb)
        {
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
            foreach (Transform point in this.Node.nodeRenderer.GetPoints("_HIT_"))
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
            return 1f;
        }

        #endregion

        #region Load task

        protected override ITaskLoadData GetLoadTask()
        {
            return new TaskLoadDataNodeNecronDestroyerHeavy(this);
        }

        #endregion


        /// <summary>
        /// Forwards subscriptions to the private OnUpdate delegate that Update invokes.
        /// </summary>
        event Action < float > IFmodAttachable.OnUpdate
        {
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
            return transform.position;
        }


    }
}
