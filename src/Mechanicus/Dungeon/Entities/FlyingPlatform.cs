/*
 * Moving platform that registers itself in Search on Prepare and runs its setup, activation and
 * save loading through tasks. It cannot be activated on the first battle turn or without paths,
 * and it auto-runs every full turn when its data asks for that. It draws its path as chained VFX
 * segments and plays FMOD start and stop sounds attached to itself. As an IFmodAttachable it
 * forwards each frame's delta time to subscribers and reports its transform position.
 */
namespace Mechanicus.Dungeon.Entities
{
    using ZenveVik.AssetLibrary;
    using ZenveVik.Utils;
    using ZenveVik.Utils.Fmod;
    using Mechanicus.Data.Entities;
    using Mechanicus.Dungeon.Blackbox.Tasks;
    using Mechanicus.Dungeon.Config;
    using Mechanicus.Dungeon.Data.Level;
    using Mechanicus.Dungeon.Data.Libraries;
    using Mechanicus.Dungeon.Vfxs;
    using Sirenix.OdinInspector;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;

    [RequireComponent(typeof(Saves.UniqueId))]
    public sealed class FlyingPlatform : Platform<FlyingPlatformData, FlyingPlatformDataMb>, IFmodAttachable
    {
        private List<VFXPlatformPath> vfxPaths = new List<VFXPlatformPath>();

        private FmodEventInstance sfxStart;
        private FmodEventInstance sfxStop;

        /// <summary>
        /// Filled only through IFmodAttachable.OnUpdate, and null while nothing is subscribed,
        /// hence the null-conditional call in Update.
        /// </summary>
        private Action<float> OnUpdate;
        
        protected override void Update()
        {
            OnUpdate?.Invoke(Time.deltaTime);
        }

        protected override void Prepare()
        {
            Search.FlyingPlatforms.Add(this);

            // Both instances are given this platform as their attach target.
            this.sfxStart = new FmodEventInstance("event:/SFX/M_Plateforme_MOVE_START", this);
            this.sfxStop = new FmodEventInstance("event:/SFX/M_Plateforme_MOVE_STOP", this);
        }
        protected override void Destroy()
        {
            Search.FlyingPlatforms.Remove(this);
            
            // The checks let Destroy run even when Prepare never created the sounds.
            if(this.sfxStart != null)
                this.sfxStart.Stop();
            if (this.sfxStop != null)
                this.sfxStop.Stop();
        }

        protected override Mechanicus.Dungeon.Task OnBattleInitialized()
        {
            return null;
        }
        protected override Mechanicus.Dungeon.Task Initialize()
        {
            return new TaskFlyingPlatformInit(this);
        }
        protected override bool CanBeActivated()
        {
            if (BattleManager.TurnManager.IsFirstTurn())
                return false;

            if (data.paths.Count > 0)
                return true;

            return false;
        }
        protected override bool CanBeTriggerSimultaneously() => true;
        protected override bool CenterOnNodeWhenExecuted() => true;
        protected override ITaskINodeInteractive Activate()
        {
            return new TaskFlyingPlatformActivate(this);
        }
        protected override int GetAutoExecuteEveryXTurn()
        {
            // Returns 1 when activateEveryFullTurn is set and 0 otherwise.
            return data.activateEveryFullTurn ? 1 : 0;
        }
        protected override ITaskInjectData GetInjectTask()
        {
            return null;
        }
        protected override ITaskLoadData GetLoadTask()
        {
            return new TaskLoadDataFlyingPlatform(this);
        }
        

        public void UpdatePath()
        {
            // Old segments are destroyed first, so repeated calls do not stack effects.
            foreach(var vfxPath in this.vfxPaths)
                vfxPath.Destroy();
            this.vfxPaths.Clear();

            // Offset from the container to the centroid of its child mesh bound centres, lowered
            // by 0.4; e.g. centroid (3,1,2) and container (2,0,2) give (1,0.6,0).
            var positionOffset = this.boundsContainer.GetComponentsInChildren<MeshRenderer>(true).Select(m => m.bounds.center).FindCentroid() - this.boundsContainer.transform.position;
            positionOffset.y -= 0.4f;
            var path = this.data.GetPath();
            var points = path.GetPoints();
            
            // Move Path
            for (var i = 0; i < points.Count - 1; i++)
            {
                var position = points[i] + positionOffset;
                var target = points[i+1] + positionOffset;
                var vfxPath = VFXManager.Get<VFXPlatformPath>(AssetLibrary.Get<VFXLibrary>().platformPath);
                // Each segment sits at the next point, takes the vector back to the current point,
                // and targets the current point.
                vfxPath.SetPosition(target, position-target);
                vfxPath.SetTarget(position);
                vfxPath.Play();
                this.vfxPaths.Add(vfxPath);
            }
        }
        public void ShowPath()
        {
            foreach(var vfxPath in this.vfxPaths)
                vfxPath.Show();
        }
        public void HidePath()
        {
            foreach(var vfxPath in this.vfxPaths)
                vfxPath.Hide();
        }

        public void StartMove()
        {
            if (this.sfxStart != null)
                this.sfxStart.Start(0);
        }
        public void StopMove()
        {
            // Ending a move cuts the start sound and then plays the stop sound.
            if (this.sfxStart != null)
                this.sfxStart.Stop();
            if (this.sfxStop != null)
                this.sfxStop.Start(0);
        }

        event Action<float> IFmodAttachable.OnUpdate { add => OnUpdate += value; remove => OnUpdate -= value; }
        Vector3 IFmodAttachable.GetPosition() => transform.position;
    }
}
