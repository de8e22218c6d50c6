/*
 * Runs a flayed one unit and draws its aim line toward the target shared by all flayed ones. Each
 * frame, Update reads flayedOnesTarget from the Mechanicus data, caches it in target, and shows,
 * moves or hides the two effects to match. vfxActivated gates that work: Initialize and Revive
 * turn it on, while Die and Despawn turn it off and put the effects away. RefreshSearch and
 * Despawn add and remove the node from the same three search lists. Like the heavy destroyer, it
 * answers the destroyable, buffable, tactical-point and sound-attachment interfaces from its data
 * object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.AssetLibrary;
using ZenveVik.Engine3D;
using ZenveVik.Utils;
using ZenveVik.Utils.Fmod;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public sealed class NodeNecronFlayedOne : NodeControllable<NodeNecronFlayedOneData, NecronFlayedOne, NecronFlayedOneDataBase, NodeNecronFlayedOne>, INodeDestroyable, INodeBuffable, INodeTacticalPointCollectable, IFmodAttachable, INodeNoospherable
    {
        /// <summary>
        /// The attack line from this unit's pivot to the target's pivot. It is fetched in
        /// Initialize and is null before that.
        /// </summary>
        private VFXAttackLine vfxTarget;
        /// <summary>
        /// The direction effect laid along the same vector. Its playback starts and stops with the
        /// target changes seen in Update.
        /// </summary>
        private VFX vfxDirection;

        /// <summary>
        /// The last target seen in Update. Comparing it with the shared target tells a new target
        /// apart from an unchanged one.
        /// </summary>
        private INodeBuffable target;
        /// <summary>
        /// When false, Update skips all effect work but still ticks the sound subscribers.
        /// </summary>
        private bool vfxActivated;

        /// <summary>
        /// Four spawn sound variants, each paired with a reverb event. All eight are built in
        /// Prepare, bound to this node.
        /// </summary>
        public FmodEventInstance sfxSpawn1Event;
        public FmodEventInstance sfxSpawn1ReverbEvent;
        public FmodEventInstance sfxSpawn2Event;
        public FmodEventInstance sfxSpawn2ReverbEvent;
        public FmodEventInstance sfxSpawn3Event;
        public FmodEventInstance sfxSpawn3ReverbEvent;
        public FmodEventInstance sfxSpawn4Event;
        public FmodEventInstance sfxSpawn4ReverbEvent;

        /// <summary>
        /// Backing delegate for the explicit IFmodAttachable.OnUpdate event. It is null when
        /// nothing is subscribed.
        /// </summary>
        private Action < float > OnUpdate;

        public override void RefreshSearch()
        {
            base.RefreshSearch();

            INodeBuffables.Add(this);
            INodeDestroyables.Add(this);
            INodeTacticalPointCollectables.Add(this);
        }

        protected override void Prepare()
        {
            sfxSpawn1Event = new FmodEventInstance("event:/ANIMATIONS_PERSONNAGES/FLAYED_ONE/M_Anim_FLAYEDone_SPAWN_1", this);
            sfxSpawn2Event = new FmodEventInstance("event:/ANIMATIONS_PERSONNAGES/FLAYED_ONE/M_Anim_FLAYEDone_SPAWN_2", this);
            sfxSpawn3Event = new FmodEventInstance("event:/ANIMATIONS_PERSONNAGES/FLAYED_ONE/M_Anim_FLAYEDone_SPAWN_3", this);
            sfxSpawn4Event = new FmodEventInstance("event:/ANIMATIONS_PERSONNAGES/FLAYED_ONE/M_Anim_FLAYEDone_SPAWN_4", this);
            sfxSpawn1ReverbEvent = new FmodEventInstance("event:/ANIMATIONS_PERSONNAGES/FLAYED_ONE/M_Anim_FLAYEDone_SPAWN_Reverb_2d_1", this);
            sfxSpawn2ReverbEvent = new FmodEventInstance("event:/ANIMATIONS_PERSONNAGES/FLAYED_ONE/M_Anim_FLAYEDone_SPAWN_Reverb_2d_2", this);
            sfxSpawn3ReverbEvent = new FmodEventInstance("event:/ANIMATIONS_PERSONNAGES/FLAYED_ONE/M_Anim_FLAYEDone_SPAWN_Reverb_2d_3", this);
            sfxSpawn4ReverbEvent = new FmodEventInstance("event:/ANIMATIONS_PERSONNAGES/FLAYED_ONE/M_Anim_FLAYEDone_SPAWN_Reverb_2d_4", this);
        }

        /// <summary>
        /// The effects are taken from the VFX library assets and activation is switched on. Update
        /// only drives the effects after this has run.
        /// </summary>
        protected override void Initialize()
        {
            data.Initialize(this);

            vfxTarget = VFXManager.Get < VFXAttackLine > (AssetLibrary.Get < VFXLibrary > ().attackLineWithoutDirection);
            vfxDirection = VFXManager.Get < VFX > (AssetLibrary.Get < VFXLibrary > ().attackDirection);

            vfxActivated = true;
        }

        /// <summary>
        /// The subscribers are invoked before any early return, so sound updates go on while the
        /// unit is dead or its effects are off.
        /// </summary>
        private void Update()
        {
            if (OnUpdate != null)
            {
                OnUpdate.Invoke(Time.deltaTime);
            }

            if (!vfxActivated)
            {
                return;
            }

            // With no Mechanicus there is no shared target to follow.
            if (DungeonManager.GetMechanicus() == null)
            {
                return;
            }

            // A dead unit leaves its effects as they are. Die has already hidden them.
            if (SearchAllConstraints.Dead(this))
            {
                return;
            }

            // Target unchanged: while it is non-null, both effects are moved every frame to span
            // from this pivot to the target's pivot. Nothing is shown or played here.
            if (target == DungeonManager.GetMechanicus().data.flayedOnesTarget)
            {
                if (target != null)
                {
                    vfxTarget.SetPosition(Node.pivot.transform.position, target.Get().pivot.transform.position - Node.pivot.transform.position, true);
                    vfxTarget.SetTarget(target.Get().pivot.transform.position);

                    vfxDirection.SetPosition(Node.pivot.transform.position, target.Get().pivot.transform.position - Node.pivot.transform.position, true);
                }

                return;
            }

            // Target changed: the new target is cached. It is positioned from the next frame on,
            // through the branch above.
            target = DungeonManager.GetMechanicus().data.flayedOnesTarget;

            // A cleared target hides the line and stops the direction effect. A new target only
            // starts the direction effect; the line stays hidden until ShowVfxTarget is called.
            if (target == null)
            {
                vfxTarget.Hide();
                vfxDirection.Stop();
            }
            else
            {
                vfxDirection.Play();
            }
        }

        /// <summary>
        /// Does nothing before Initialize or while no target is cached, so the line never shows
        /// without an end point.
        /// </summary>
        public void ShowVfxTarget()
        {
            if (vfxTarget != null && target != null)
            {
                vfxTarget.Show();
            }
        }

        public void HideVfxTarget()
        {
            if (vfxTarget != null)
            {
                vfxTarget.Hide();
            }
        }

        #region NODE ABSTRACT

        protected override bool CanUseTacticalPoint()
        {
            return false;
        }

        /// <summary>
        /// Unregisters from the search lists. The line hides and the direction effect stops with 2
        /// passed to each, and then activation is turned off so Update stops moving them.
        /// </summary>
        protected override void Despawn()
        {
            INodeBuffables.Remove(this);
            INodeDestroyables.Remove(this);
            INodeTacticalPointCollectables.Remove(this);

            if (vfxTarget != null)
            {
                vfxTarget.SetDuration(2);
                vfxTarget.Hide();
            }

            if (vfxDirection != null)
            {
                vfxDirection.Stop(2);
            }

            vfxActivated = false;
        }

        #endregion

        #region Destroyable interface

        string INodeDestroyable.GetName()
        {
            return data.GetName();
        }

        EntityLife INodeDestroyable.GetLife()
        {
            return data.life;
        }

        /// <summary>
        /// Mirrors the data's active flag.
        /// </summary>
        bool INodeDestroyable.IsDestroyable()
        {
            return data.isActive;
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

        /// <summary>
        /// Allows one revive at most. Once revivedTimes reaches 1 this is false whatever
        /// isRevivable says.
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
        /// Turns effects back on. Die cleared the cached target, so if a target is set the next
        /// Update sees a change and plays the direction effect again.
        /// </summary>
        void INodeDestroyable.Revive()
        {
            data.revivedTimes++;

            vfxActivated = true;
        }

        /// <summary>
        /// Hides both effects at once and clears target, so a later Revive starts from a clean
        /// comparison. Both effects must already exist, so Die must not run before Initialize.
        /// </summary>
        void INodeDestroyable.Die()
        {
            vfxTarget.Hide();
            vfxDirection.Stop();
            target = null;

            vfxActivated = false;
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
        /// Reads and writes the countdown kept in the data.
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

        /// <summary>
        /// Takes the first "_HIT_" point. First throws InvalidOperationException when the renderer
        /// returns none.
        /// </summary>
        Transform INodeDestroyable.GetDefaultHitPoint()
        {
            return ((INodeDestroyable)this).GetHitPoints().First();
        }

        #region Actions

        ITaskINodeDestroyable INodeDestroyable.GetTaskDisintegrated()
        {
            return null;
        }

        /// <summary>
        /// Uses the default kill and disintegrate actions. The disintegrate task is null.
        /// </summary>
        ActionINodeDestroyableKilled INodeDestroyable.GetActionKill()
        {
            return new ActionINodeDestroyableKilledDefault(this);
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
        /// Collectable only at exactly 0 health with points left.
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
        /// Can only lower the pool: 1 point minus nb 3 clamps to 0, and a negative nb clamps back
        /// to the current value.
        /// </summary>
        void INodeTacticalPointCollectable.Collect(int nb)
        {
            data.tacticalPoint = Mathf.Clamp(data.tacticalPoint - nb, 0, data.tacticalPoint);
        }

        /// <summary>
        /// Capped at tacticalPointMax. With 0 of max 1, Refill(4) gives 1.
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

        /// <summary>
        /// Forwards subscriptions to the private delegate that Update invokes first each frame.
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
