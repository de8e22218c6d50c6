/*
 * Fires one bullet at the destination. On arrival it raises reached and completed, plays the
 * impact explosion and picks one of two attached impact sounds from onFloor. The container is
 * destroyed once that explosion ends, so both notifications come before the impact visuals finish.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXHeavyPhosphorBlasterContainer : VFXProjectileContainer
    {
        public VFXHeavyPhosphorBlasterBullet bullet1;
        public VFXHeavyPhosphorBlasterHitExplosion hitExplosion1;
        

        /// <summary>
        /// False by default. SetOnFloor must run before the bullet arrives, because the flag is
        /// read only in OnProjectileDestinationReached.
        /// </summary>
        bool onFloor;

        public void SetOnFloor()
        {
            onFloor = true;
        }

        protected override void InitializeVfx()
        {
            AddVfx(bullet1);
            AddVfx(hitExplosion1);
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);

            bullet1.SetDestination(destination);
            // The explosion is placed at the destination ahead of time, facing along the line from
            // the container to the destination.
            hitExplosion1.SetPosition(destination, destination - transform.position);
        }

        public override void Play()
        {
            Shot(bullet1);
        }

        void Shot(VFXHeavyPhosphorBlasterBullet bullet)
        {
            
            bullet.OnProjectileDestinationReached += OnProjectileDestinationReached;
            bullet.Play();
        }

        void OnProjectileDestinationReached(VFXProjectile bullet)
        {
            TriggerOnDestinationReached();
            
            TriggerOnCompleted();
            
            // Unsubscribing here means a repeated arrival event from the same bullet does not
            // replay the explosion.
            bullet.OnProjectileDestinationReached -= OnProjectileDestinationReached;
            hitExplosion1.OnEnded += HitExplosionEnded;
            hitExplosion1.Play();
         
            if(onFloor)
                hitExplosion1.gameObject.SafePlayOneShotAttached("event:/SFX/ATTAQUE_VFX_Armes/M_sfx_VFXAttaque_HEAVYphosphorBLASTER_IMPACTauSOL");
            else
                hitExplosion1.gameObject.SafePlayOneShotAttached("event:/SFX/ATTAQUE_VFX_Armes/M_sfx_VFXAttaque_HEAVYphosphorBLASTER_IMPACTsurENNEMIE");
        }
        
        void HitExplosionEnded(VFX hitExplosion)
        {
            hitExplosion.OnEnded -= HitExplosionEnded;
            Destroy();
        }
    }
}
