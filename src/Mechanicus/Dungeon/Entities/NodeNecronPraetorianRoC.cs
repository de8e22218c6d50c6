/*
 * Represents a Necron Praetorian unit as a dungeon node. The serializable data class holds the
 * unit's localization key, a single tactical point and a buff container. The sealed node class
 * exposes that data through the destroyable, buffable and tactical-point-collectable interfaces.
 * Setup fills the data from the entity; Initialize then resets the buffs and attaches a hidden
 * jetpack trail effect. RefreshSearch adds the node to three search lists and Despawn takes it out
 * of the same three, and when health is exactly zero the node can hand over its one tactical point
 * through Collect.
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
using Mechanicus.Dungeon.Data.Libraries;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    // CONTROLLED ENTITY ====================
    // DATA
    [System.Serializable]
    public class NodeNecronPraetorianRoCData
        : NodeControllableData
            <
                NecronPraetorianRoCDataBase,
                NodeNecronPraetorianRoC,
                NecronPraetorianRoC,
                NodeNecronPraetorianRoCData
            >
    {
        // VARIABLES ------------------

        // LOCAL VARIABLES
        private string unitName;

        // VARIABLES
        public int tacticalPointMax;
        public int tacticalPoint;

        /// <summary>
        /// Replaced by a new container in Initialize, so this initializer only covers the time
        /// before Initialize runs.
        /// </summary>
        public BuffContainer buffs = new BuffContainer();

        // METHODS --------------------

        // INJECT / SETUP / INITIALIZE
        protected override void Inject(
            NodeNecronPraetorianRoCData oldData,
            NodeNecronPraetorianRoCData newData)
        {
            // Carries the private name key from the old data instance to the new one; without it
            // the new instance would lose the key GetName translates.
            newData.unitName = oldData.unitName;
        }

        /// <summary>
        /// Runs base setup first, then copies the name key from the entity's base data and starts
        /// the unit with one tactical point out of a maximum of one, so a single Collect(1) empties
        /// it.
        /// </summary>
        public override void Setup(
            NecronPraetorianRoC entity)
        {
            // Base setup
            base.Setup(entity);

            // Local variables
            unitName = entity.baseData.unitName;

            // Data variables
            tacticalPoint = 1;
            tacticalPointMax = 1;
        }

        /// <summary>
        /// Base initialization comes first; the buffs are then swapped for an empty container,
        /// dropping anything added before this call.
        /// </summary>
        public override void Initialize(
            NodeNecronPraetorianRoC node)
        {
            // Base initialize
            base.Initialize(node);

            // Data variables
            buffs = new BuffContainer();
        }

        // GETTERS
        public string GetName()
        {
            // unitName is a localization key, not display text; the translation is looked up on
            // each call.
            return I2.Loc.LocalizationManager.GetTranslation(unitName);
        }
    }

    // NODE
    // =============================== NODE
    public sealed class NodeNecronPraetorianRoC
        : NodeControllable
            <
                NodeNecronPraetorianRoCData,
                NecronPraetorianRoC,
                NecronPraetorianRoCDataBase,
                NodeNecronPraetorianRoC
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
            // Base registration runs first, then the node joins the buffable, destroyable and
            // tactical-point-collectable lists; Despawn must remove it from exactly these three.
            base.RefreshSearch();

            // Add Destroyable
            Search.INodeBuffables.Add(this);
            Search.INodeDestroyables.Add(this);
            Search.INodeTacticalPointCollectables.Add(this);
        }

        protected override void Prepare()
        {
        }

        // UPDATE STATE INITIALIZE
        protected override void Initialize()
        {
            // Initialize data
            data.Initialize(this);

            var pointJetpackTrails = this.Node.nodeRenderer.GetPoint("POINT_VFX_PRAETORIAN_JETPACK");
            // Spawns a trail from the VFX library as a child of the jetpack anchor point, and
            // zeroes its local offset on the next line so it sits exactly on the anchor.
            var jetpackTrail = GameObject.Instantiate(ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary>().jetpackTrail, pointJetpackTrails);
            jetpackTrail.transform.localPosition = Vector3.zero;
            // Deactivates the anchor's GameObject, which also hides the trail parented under it;
            // it stays hidden until something reactivates that point.
            this.Node.nodeRenderer.GetPoint("POINT_VFX_PRAETORIAN_JETPACK").gameObject.SetActive(false);
        }

        protected override bool CanUseTacticalPoint()
        {
            // This unit never spends tactical points itself; it only holds one for others to
            // collect.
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
            return this.data.isActive;
        }

        bool INodeDestroyable.IsReviveable()
        {
            // At most one revive: after Revive has run once, revivedTimes is 1 and this returns
            // false whatever isRevivable says.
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
            set => this.data.reviveCountdown = value;
        }

        IEnumerable<Transform> INodeDestroyable.GetHitPoints()
        {
            foreach (Transform point in this.Node.nodeRenderer.GetPoints("_HIT_"))
                yield return point;
        }

        Transform INodeDestroyable.GetDefaultHitPoint()
        {
            // Takes the first hit point; the renderer must have at least one "_HIT_" point, since
            // First throws on an empty sequence.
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
            set { }
        }

        void INodeTacticalPointCollectable.Reset()
        {
        }

        bool INodeTacticalPointCollectable.CanBeCollected()
        {
            // Points can only be taken from a node whose health is exactly zero, and only while it
            // still holds one. Example: a dead unit with 1 point returns true; after Collect(1) it
            // holds 0 and returns false.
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
            // The upper bound is the current value, so Collect can only lower the count. With 1
            // point: Collect(1) gives 0, Collect(5) gives clamp(-4, 0, 1) = 0, and Collect(-2)
            // gives clamp(3, 0, 1) = 1, leaving it unchanged.
            this.data.tacticalPoint = Mathf.Clamp(this.data.tacticalPoint - nb, 0, this.data.tacticalPoint);
        }

        public void Refill(
            int nb)
        {
            // Adds nb and clamps the result to 0..tacticalPointMax. With a maximum of 1 and 0
            // points, Refill(3) gives clamp(3, 0, 1) = 1, and Refill(-1) from 1 gives 0.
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
        
        float INodeTacticalPointCollectable.GetVfxCollectSizeMultiplier()
        {
            return 1f;
        }
    }
}
