/*
 * Turns a Necron Vargard entity into a dungeon node. The serializable data class takes its
 * localization key from the entity's base data and starts with one of one tactical points and an
 * empty buff container. The sealed node class reads that data to answer the destroyable, buffable
 * and tactical-point-collectable interfaces. RefreshSearch and Despawn add the node to and remove
 * it from the same three search lists. A Vargard is revived at most once, and its single tactical
 * point can be collected only while its health is zero.
 */
using System.Collections.Generic;
using System.Linq;
using Mechanicus.Data;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    // CONTROLLED ENTITY ====================
    // DATA
    [System.Serializable]
    public class NodeNecronVargardData
        : NodeControllableData
            <
                NecronVargardDataBase,
                NodeNecronVargard,
                NecronVargard,
                NodeNecronVargardData
            >
    {
        // VARIABLES ------------------

        // LOCAL VARIABLES
        private string unitName;

        // VARIABLES
        public int tacticalPointMax;
        /// <summary>
        /// Set to 1 in Setup; once it drops to 0, CanBeCollected returns false.
        /// </summary>
        public int tacticalPoint;

        public BuffContainer buffs = new BuffContainer();

        // METHODS --------------------

        // INJECT / SETUP / INITIALIZE
        protected override void Inject(
            NodeNecronVargardData oldData,
            NodeNecronVargardData newData)
        {
            // Copies the private name key into the replacing data instance so the translated name
            // survives the swap.
            newData.unitName = oldData.unitName;
        }

        /// <summary>
        /// After base setup, reads the name key from the entity's base data and starts tactical
        /// points full, 1 of 1.
        /// </summary>
        public override void Setup(
            NecronVargard entity)
        {
            // Base setup
            base.Setup(entity);

            // Local variables
            unitName = entity.baseData.unitName;

            // Data variables
            tacticalPoint = 1;
            tacticalPointMax = 1;
        }

        public override void Initialize(
            NodeNecronVargard node)
        {
            // Base initialize
            base.Initialize(node);

            // Data variables
            buffs = new BuffContainer();
        }

        // GETTERS
        public string GetName()
        {
            return I2.Loc.LocalizationManager.GetTranslation(unitName);
        }
    }

    // NODE
    // =============================== NODE
    public sealed class NodeNecronVargard
        : NodeControllable
            <
                NodeNecronVargardData,
                NecronVargard,
                NecronVargardDataBase,
                NodeNecronVargard
            >,
            INodeDestroyable,
            INodeBuffable,
            INodeTacticalPointCollectable,
            INodeNoospherable,
            INodeAttributable,
            IAttributable
    {
        // INITIALIZE
        // ------------------------------
        public override void RefreshSearch()
        {
            // Registers in the buffable, destroyable and tactical-point-collectable lists after
            // the base registration; Despawn removes it from the same three.
            base.RefreshSearch();

            // Add Destroyable
            Search.INodeBuffables.Add(this);
            Search.INodeDestroyables.Add(this);
            Search.INodeTacticalPointCollectables.Add(this);
        }

        protected override void Prepare()
        {
        }

        protected override void Initialize()
        {
            // Initialize data
            data.Initialize(this);
        }

        // Method which indicate if we can use tactical point
        protected override bool CanUseTacticalPoint()
        {
            // Return value
            return false;
        }

        protected override void Despawn()
        {
            // Remove from search
            Search.INodeBuffables.Remove(this);
            Search.INodeDestroyables.Remove(this);
            Search.INodeTacticalPointCollectables.Remove(this);
        }

        // INODEDESTROYABLE
        // -----------------
        string INodeDestroyable.GetName()
        {
            return this.data.GetName();
        }

        EntityLife INodeDestroyable.GetLife()
        {
            return this.data.life;
        }

        int INodeDestroyable.GetRandomHpDamageWhenInit()
        {
            return this.data.entity.baseData.randomHpDamage;
        }

        int INodeDestroyable.GetArmorWhenInit()
        {
            return this.data.GetArmor();
        }

        EntityControllableDataBase.ARMOR_TYPE INodeDestroyable.GetArmorTypeWhenInit()
        {
            return this.data.GetArmorType();
        }

        bool INodeDestroyable.IsDestroyable()
        {
            // Reports the data's isActive flag, so an inactive Vargard reports itself as not
            // destroyable.
            return this.data.isActive;
        }

        bool INodeDestroyable.IsReviveable()
        {
            // Revival is allowed only while revivedTimes is 0 and isRevivable is set; one call to
            // Revive moves the count to 1 and closes it off.
            if (this.data.revivedTimes > 0)
            {
                return false;
            }

            return this.data.isRevivable;
        }

        bool INodeDestroyable.IsMetalic()
        {
            return this.data.isMetalic;
        }

        bool INodeDestroyable.HasBlood()
        {
            return this.data.hasBlood;
        }

        void INodeDestroyable.Revive()
        {
            this.data.revivedTimes++;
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
            return this.data.revivedTimes;
        }

        int INodeDestroyable.ReviveCountdown
        {
            get => this.data.reviveCountdown;
            // Reads and writes go straight to the data, so the countdown lives with the data
            // instance.
            set => this.data.reviveCountdown = value;
        }

        IEnumerable<Transform> INodeDestroyable.GetHitPoints()
        {
            foreach (Transform point in this.Node.nodeRenderer.GetPoints("_HIT_"))
                yield return point;
        }

        /// <summary>
        /// Public rather than an explicit interface member, so it can be called directly on the
        /// node and still implements INodeDestroyable.GetDefaultHitPoint. It needs at least one
        /// "_HIT_" point, because First throws on an empty sequence.
        /// </summary>
        public Transform GetDefaultHitPoint()
        {
            return ((INodeDestroyable)this).GetHitPoints().First();
        }

        ITaskINodeDestroyable INodeDestroyable.GetTaskDisintegrated()
        {
            return null;
        }

        ActionINodeDestroyableKilled INodeDestroyable.GetActionKill()
        {
            // A new default kill action is built on every call.
            return new ActionINodeDestroyableKilledDefault(this);
        }

        ActionINodeDestroyableDisintegrate INodeDestroyable.GetActionDisintegrate()
        {
            return new ActionINodeDestroyableDisintegrateDefault(this);
        }

        // INODEBUFFABLE
        // ^^^^^^^^^^^^^^
        BuffContainer INodeBuffable.GetBuffs()
        {
            return this.data.buffs;
        }

        // INODE TACTICALPOINTCOLLECTABLE
        bool INodeTacticalPointCollectable.Active
        {
            get => ((INodeControllable)this).IsActive();
            // Writes are discarded; Active always reflects the node's own active state.
            set { }
        }

        void INodeTacticalPointCollectable.Reset()
        {
        }

        bool INodeTacticalPointCollectable.CanBeCollected()
        {
            // Refuses while any health remains, then refuses once the point is gone. Example:
            // health 0 with 1 point returns true; health 3 returns false regardless of points.
            if (this.data.life.Get(EntityLife.TYPE.HEALTH) != 0)
            {
                return false;
            }

            if (this.data.tacticalPoint == 0)
            {
                return false;
            }

            return true;
        }

        void INodeTacticalPointCollectable.Collect(
            int nb)
        {
            // Clamping to the current value as the upper bound means a negative nb cannot add
            // points: with 1 point, Collect(-3) gives clamp(4, 0, 1) = 1, while Collect(1) gives
            // 0.
            this.data.tacticalPoint = Mathf.Clamp(this.data.tacticalPoint - nb, 0, this.data.tacticalPoint);
        }

        public void Refill(
            int nb)
        {
            // Unlike Collect, the ceiling here is tacticalPointMax: from 0 with a maximum of 1,
            // Refill(2) yields 1.
            this.data.tacticalPoint = Mathf.Clamp(
                this.data.tacticalPoint + nb,
                0,
                this.data.tacticalPointMax);
        }

        int INodeTacticalPointCollectable.GetTacticalPoint()
        {
            return this.data.tacticalPoint;
        }

        int INodeTacticalPointCollectable.GetTacticalPointMax()
        {
            return this.data.tacticalPointMax;
        }

        IEnumerable<Transform> INodeTacticalPointCollectable.GetHitPoints()
        {
            foreach (Transform point in this.Node.nodeRenderer.GetPoints("_HIT_"))
                yield return point;
        }

        bool INodeTacticalPointCollectable.IsProps()
        {
            // Counts as a unit rather than a prop for collection purposes.
            return false;
        }
        
        float INodeTacticalPointCollectable.GetVfxCollectSizeMultiplier()
        {
            return 1f;
        }
    }
}
