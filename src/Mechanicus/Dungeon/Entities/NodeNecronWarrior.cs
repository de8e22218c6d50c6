/*
 * Binds a Necron Warrior entity to a dungeon node. The sealed node class answers the destroyable,
 * buffable and tactical-point-collectable interfaces from its data object, joins three search
 * lists in RefreshSearch and leaves them in Despawn. A Warrior can be revived at most once. After
 * its health reaches zero, its stored tactical points can be taken with Collect and restored with
 * Refill.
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
    public sealed class NodeNecronWarrior
        : NodeControllable
            <
                NodeNecronWarriorData,
                NecronWarrior,
                NecronWarriorDataBase,
                NodeNecronWarrior
            >,
            INodeDestroyable, INodeBuffable,
            INodeTacticalPointCollectable, INodeNoospherable, INodeAttributable, IAttributable
    {
        // INITIALIZE
        // ------------------------------
        public override void RefreshSearch()
        {
            // The base registration comes first; the three lists added here are the ones Despawn
            // removes the node from, so the two methods have to change together.
            base.RefreshSearch();

            // Add Destroyable
            Search.INodeBuffables.Add(this);
            Search.INodeDestroyables.Add(this);
            Search.INodeTacticalPointCollectables.Add(this);
        }

        protected override void Prepare()
        {
        }

        /// <summary>
        /// Initialization is delegated entirely to the data object.
        /// </summary>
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
            // Damage randomness comes from the entity's base data, not from the node's data.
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
            return this.data.isActive;
        }

        bool INodeDestroyable.IsReviveable()
        {
            // A non-zero revive count blocks revival before isRevivable is consulted; revivedTimes
            // 1 with isRevivable true still returns false.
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
            // Incrementing the count is the only effect of reviving here.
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
            set => this.data.reviveCountdown = value;
        }

        IEnumerable<Transform> INodeDestroyable.GetHitPoints()
        {
            // The hit point sequence is produced lazily from renderer points named with "_HIT_".
            foreach (Transform point in this.Node.nodeRenderer.GetPoints("_HIT_"))
                yield return point;
        }

        Transform INodeDestroyable.GetDefaultHitPoint()
        {
            // Casts to the interface to reach the explicit GetHitPoints; First throws if the
            // renderer has no "_HIT_" point.
            return ((INodeDestroyable)this).GetHitPoints().First();
        }

        ITaskINodeDestroyable INodeDestroyable.GetTaskDisintegrated()
        {
            // No disintegration task is supplied.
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

        // INODEBUFFABLE
        // ^^^^^^^^^^^^^^
        BuffContainer INodeBuffable.GetBuffs()
        {
            return this.data.buffs;
        }

        // INODE TACTICALPOINTCOLLECTABLE
        bool INodeTacticalPointCollectable.Active
        {
            // Mirrors INodeControllable.IsActive; assignments through the setter have no effect.
            get => ((INodeControllable)this).IsActive();
            set { }
        }

        void INodeTacticalPointCollectable.Reset()
        {
        }

        bool INodeTacticalPointCollectable.CanBeCollected()
        {
            // Collectable only with health at exactly zero and a non-zero point count.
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
            // Subtracts nb, bounded below by 0 and above by the current count: 1 point minus 2
            // gives clamp(-1, 0, 1) = 0.
            this.data.tacticalPoint = Mathf.Clamp(this.data.tacticalPoint - nb, 0, this.data.tacticalPoint);
        }

        public void Refill(
            int nb)
        {
            // Adds nb but never goes past tacticalPointMax or below 0.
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
            return false;
        }
        
        /// <summary>
        /// Keeps the collection effect at its base size.
        /// </summary>
        float INodeTacticalPointCollectable.GetVfxCollectSizeMultiplier()
        {
            return 1f;
        }
    }
}
