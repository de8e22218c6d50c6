/*
 * Plays a sustained beam shot with extra sound and camera effects. Play starts the noosphere
 * snapshot from the SoundLibrary and adds 0.2 camera shake. It starts muzzle, beam and hit effect
 * together and raises reached and completed immediately. The beam's OnEnded then stops the
 * snapshot, removes the same 0.2 shake and destroys the container.
 */
using UnityEngine;
using ZenveVik.TimeManager;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXSolarAtomiserContainer : VFXProjectileContainer
    {
        public VFXSolarAtomiserBarrel barrel;
        public VFXSolarAtomiserLaser laser;
        public VFXSolarAtomiserHitEnd hitEnd;        

        protected override void InitializeVfx()
        {
            AddVfx(barrel);
            AddVfx(laser);
            AddVfx(hitEnd);
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);
            laser.SetDestination(destination);
            hitEnd.SetPosition(destination, destination - transform.position);            
        }

        public override void Play()
        {
            SoundLibrary library = AssetLibrary.Get<SoundLibrary>();
            library.noosphereSnapshot.Start();

            barrel.Play();
            // Keeps the muzzle running exactly as long as the beam lasts.
            barrel.StopAfterSeconds(laser.GetDuration());
            laser.OnEnded += HitEndOnEnded;
            laser.Play();
            TriggerOnDestinationReached();
            hitEnd.Play();

            BattleManager.engine3D.containerCamera.ShakeBlock(0.2f);

            TriggerOnCompleted();
        }

        void HitEndOnEnded(VFX vfx)
        {
            SoundLibrary library = AssetLibrary.Get<SoundLibrary>();
            library.noosphereSnapshot.Stop();

            // Negative amount that matches the 0.2 added in Play.
            BattleManager.engine3D.containerCamera.ShakeBlock(-0.2f);

            laser.OnEnded -= HitEndOnEnded;
            Destroy();
        }
    }
}
