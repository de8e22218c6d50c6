/*
 * Drives a volkite shot in three stages from the laser's events. Play starts the muzzle, oriented
 * along the shot, and then the laser. When the laser reaches the target, the container raises
 * reached and completed and starts the hit explosion. When the laser stops, the container stops
 * the muzzle and the explosion with arguments 0.3 and 1, and when the laser ends it destroys
 * itself. SetDestination must run first so that laser, muzzle and explosion are placed.
 */
using UnityEngine;
using ZenveVik.TimeManager;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXVolkiteBlasterContainer : VFXProjectileContainer
    {
        public VFXVolkiteBlasterBarrel barrel;
        public VFXVolkiteBlasterLaser laser;
        public VFXVolkiteBlasterHitExplosion hitExplosion;

        protected override void InitializeVfx()
        {
            AddVfx(barrel);
            AddVfx(laser);
            AddVfx(hitExplosion);
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);
            laser.SetDestination(destination);
            barrel.SetPosition(transform.position, destination - transform.position);
            hitExplosion.SetPosition(destination, destination - transform.position);
        }

        public override void Play()
        {
            barrel.Play();
            laser.OnEnded += LaserEnded;
            laser.OnProjectileDestinationReached += LaserDestinationReach;
            laser.OnLaserStopped += LaserStop;
            laser.Play();
        }

        void LaserDestinationReach(VFXProjectile laser)
        {
            TriggerOnDestinationReached();
            TriggerOnCompleted();
            laser.OnProjectileDestinationReached -= LaserDestinationReach;
            hitExplosion.Play();
        }

        void LaserStop(VFXVolkiteBlasterLaser laser)
        {
            barrel.Stop(0.3f);
            laser.OnLaserStopped -= LaserStop;
            hitExplosion.Stop(1f);
        }

        void LaserEnded(VFX laser)
        {
            laser.OnEnded -= LaserEnded;

            Destroy();
        }
    }
}
