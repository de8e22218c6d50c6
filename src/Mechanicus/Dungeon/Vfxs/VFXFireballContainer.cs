/*
 * Fireball attack in stages. SetDestination aims the bullet and places the anticipation and barrel
 * along the shot. Play starts the noosphere snapshot, the anticipation and the barrel. When the
 * barrel raises OnEnded, the bullet launches and its arrival raises destination reached. When the
 * bullet is destroyed, the snapshot stops, completion is raised and the container destroys itself.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.TimeManager;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXFireballContainer : VFXProjectileContainer
    {
        public VFXFireballBullet bullet1;
        public VFXFireballBarrel barrel;
        public VFXFireballAnticipation anticipation;
        
        protected override void InitializeVfx()
        {
            AddVfx(bullet1);
            AddVfx(anticipation);
            AddVfx(barrel);
        }

        public override void SetDestination(UnityEngine.Vector3 destination)
        {
            base.SetDestination(destination);
            bullet1.SetDestination(destination);
            anticipation.SetPosition(transform.position, destination - transform.position, true);
            barrel.SetPosition(transform.position, destination - transform.position, true);
        }

        public override void Play()
        {
            AssetLibrary.Get<SoundLibrary>().noosphereSnapshot.Start(2f);
            Shot();
        }
        
        private void Shot()
        {
            
            anticipation.Play();
            // The bullet is held back until the barrel raises OnEnded. VFXFireballBarrel schedules
            // its End 1.1 seconds after DefineEnd.
            barrel.OnEnded += BarrelOnOnEnded;
            barrel.Play();
        }

        private void BarrelOnOnEnded(VFX vfx)
        {
            barrel.OnEnded -= BarrelOnOnEnded;
            bullet1.OnDestroyed += Bullet1OnOnDestroyed;
            bullet1.OnProjectileDestinationReached += OnProjectileDestinationReached;
            bullet1.Play();

            startTransform = null;
        }

        private void OnProjectileDestinationReached(VFXProjectile bullet)
        {
            TriggerOnDestinationReached();
            bullet.OnProjectileDestinationReached -= OnProjectileDestinationReached;
        }

        private void Bullet1OnOnDestroyed(VFX vfx)
        {
            // This stops the snapshot started in Play, so each fireball pairs one start with one
            // stop.
            AssetLibrary.Get<SoundLibrary>().noosphereSnapshot.Stop();
            TriggerOnCompleted();
            bullet1.OnDestroyed -= Bullet1OnOnDestroyed;
            Destroy();
        }
    }
}
