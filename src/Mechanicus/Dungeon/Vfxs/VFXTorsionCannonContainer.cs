/*
 * Drives a torsion cannon shot whose timing comes entirely from the laser's own events. Play
 * starts the noosphere snapshot, hooks three laser events and plays the laser. Arrival raises this
 * container's reached event, and the laser stopping raises completed. The laser's OnEnded stops
 * the snapshot and destroys the container, and each handler unhooks itself after its first call.
 */
using DG.Tweening;
using UnityEngine;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using ZenveVik.TimeManager;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXTorsionCannonContainer : VFXProjectileContainer
    {
        public VFX barrel;
        public VFXTorsionCannonLaser laser;

        protected override void InitializeVfx()
        {
            AddVfx(laser);
            AddVfx(barrel);
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);
            laser.SetDestination(destination);            
        }

        public override void Play()
        {
            SoundLibrary library = AssetLibrary.Get<SoundLibrary>();
            library.noosphereSnapshot.Start();

            startTransform = null;
            // Handlers are attached before the laser plays, so none of its events is missed.
            laser.OnEnded += LaserEnded;
            laser.OnProjectileDestinationReached += LaserDestinationReach;
            laser.OnLaserStopped += LaserStop;
            laser.Play();
        }

        void LaserDestinationReach(VFXProjectile laser)
        {
            TriggerOnDestinationReached();
            laser.OnProjectileDestinationReached -= LaserDestinationReach;
        }

        void LaserStop(VFXTorsionCannonLaser laser)
        {
            TriggerOnCompleted();
            laser.OnLaserStopped -= LaserStop;
        }

        void LaserEnded(VFX laser)
        {
            SoundLibrary library = AssetLibrary.Get<SoundLibrary>();
            library.noosphereSnapshot.Stop();

            laser.OnEnded -= LaserEnded;

            Destroy();
        }
    }
}
