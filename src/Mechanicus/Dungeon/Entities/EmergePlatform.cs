/*
 * Drives a platform whose one interaction is emerging. Activation is allowed only while its data
 * says it has not emerged yet, and the real work is handed to the task objects returned by the
 * initialize, battle-initialized, activate and load hooks. The component owns up to three FMOD
 * event instances: Prepare creates them and Destroy stops them. StartMove and StopMove sequence
 * those sounds around a move. Update passes the frame delta to whatever subscribed through the
 * IFmodAttachable event, and with GetPosition this lets attached sounds follow the platform.
 */
namespace Mechanicus.Dungeon.Entities
{
    using ZenveVik.Utils.Fmod;
    using Mechanicus.Data.Entities;
    using Mechanicus.Dungeon.Blackbox.Tasks;
    using System;
    using UnityEngine;

    [RequireComponent(typeof(Saves.UniqueId))]
    public sealed class EmergePlatform : Platform<EmergePlatformData, EmergePlatformDataMb>, IFmodAttachable
    {
        /// <summary>
        /// Read in Prepare, where it decides whether the big-platform sound is created at all, and
        /// again in StartMove and StopMove.
        /// </summary>
        public bool isBigPlatform;
        
        private FmodEventInstance sfxStart;
        private FmodEventInstance sfxStartBig;
        private FmodEventInstance sfxStop;
               
        /// <summary>
        /// Backing delegate for the explicit IFmodAttachable.OnUpdate event. Update invokes it once
        /// per frame with Time.deltaTime, and it stays null until something subscribes.
        /// </summary>
        private Action<float> OnUpdate;
        
        protected override void Update()
        {
            OnUpdate?.Invoke(Time.deltaTime);
        }

        protected override void Prepare()
        {
            this.sfxStart = new FmodEventInstance("event:/SFX/M_Plateforme_MOVE_START", this);
            this.sfxStop = new FmodEventInstance("event:/SFX/M_Plateforme_MOVE_STOP", this);

            if (this.isBigPlatform)
                this.sfxStartBig = new FmodEventInstance("event:/SFX/Gros_ascenceur/M_Grosse_Plateforme_2d", this);
        }
        protected override void Destroy()
        {
            if (this.sfxStart != null)
                this.sfxStart.Stop();
            if (this.sfxStop != null)
                this.sfxStop.Stop();
            if (this.sfxStartBig != null)
                this.sfxStartBig.Stop();
        }

        protected override Mechanicus.Dungeon.Task OnBattleInitialized()
        {
            return new TaskEmergePlatformOnBattleInitialized(this);
        }
        protected override Mechanicus.Dungeon.Task Initialize()
        {
            return new TaskEmergePlatformInit(this);
        }
        protected override bool CanBeActivated()
        {
            return !this.data.isEmerged;
        }
        protected override bool CanBeTriggerSimultaneously() => false;
        protected override bool CenterOnNodeWhenExecuted() => false;
        protected override ITaskINodeInteractive Activate()
        {
            return new TaskEmergePlatformActivate(this);
        }
        protected override int GetAutoExecuteEveryXTurn()
        {
            return 0;
        }
        protected override ITaskInjectData GetInjectTask()
        {
            return null;
        }
        protected override ITaskLoadData GetLoadTask()
        {
            return new TaskLoadDataEmergePlatform(this);
        }
        
        public void StartMove()
        {
            if (this.sfxStart != null)
                this.sfxStart.Start(0);
            // Both checks matter. If isBigPlatform became true after Prepare, the instance is
            // still null. If it became false, the instance already created is left unstarted.
            if (this.isBigPlatform && this.sfxStartBig != null)
                this.sfxStartBig.Start(0);
        }
        public void StopMove()
        {
            if (this.sfxStart != null)
                this.sfxStart.Stop();
            if (this.isBigPlatform && this.sfxStartBig != null)
                this.sfxStartBig.Stop();
            // The stop cue starts only after the start sounds have been stopped.
            if (this.sfxStop != null)
                this.sfxStop.Start(0);
        }
        

        event Action<float> IFmodAttachable.OnUpdate { add => OnUpdate += value; remove => OnUpdate -= value; }
        Vector3 IFmodAttachable.GetPosition() => transform.position;
    }
}
