/*
 * Fires four bullets 0.3 s apart, each with its own muzzle flash and impact explosion. Each impact
 * point is scattered randomly around the destination, while all four muzzle flashes face the
 * unscattered destination. Every arrival raises reached, plays its explosion, hides the bullet's
 * children and shakes the camera. Only the fourth bullet's arrival raises completed, and the
 * container is destroyed when the fourth explosion ends. A single handler serves all bullets and
 * tells them apart by reference.
 */
using ZenveVik.TimeManager;
using Mechanicus.Dungeon.Data.Level;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXMacroPistolContainer : VFXProjectileContainer
    {
        public VFXMacroPistolBullet bullet1;
        public VFXMacroPistolBullet bullet2;
        public VFXMacroPistolBullet bullet3;
        public VFXMacroPistolBullet bullet4;

        public VFXMacroPistolBarrel barrelExplosion1;
        public VFXMacroPistolBarrel barrelExplosion2;
        public VFXMacroPistolBarrel barrelExplosion3;
        public VFXMacroPistolBarrel barrelExplosion4;

        public VFXMacroPistolHitExplosion hitExplosion1;
        public VFXMacroPistolHitExplosion hitExplosion2;
        public VFXMacroPistolHitExplosion hitExplosion3;
        public VFXMacroPistolHitExplosion hitExplosion4;

        /// <summary>
        /// Radius of the scatter sphere; a value of 0 puts every impact exactly on the destination.
        /// </summary>
        public float impactAreaRange;

        protected override void InitializeVfx()
        {
            AddVfx(bullet1); 
            AddVfx(bullet2); 
            AddVfx(bullet3); 
            AddVfx(bullet4);
            
            AddVfx(barrelExplosion1);
            AddVfx(barrelExplosion2); 
            AddVfx(barrelExplosion3); 
            AddVfx(barrelExplosion4);
            
            AddVfx(hitExplosion1);
            AddVfx(hitExplosion2);
            AddVfx(hitExplosion3);
            AddVfx(hitExplosion4);
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);

            // i selects a bullet and explosion pair; case 0 keeps the bullet1 and hitExplosion1
            // defaults.
            for (int i = 0; i < 4; i++)
            {
                VFXMacroPistolBullet bullet = bullet1;
                VFXMacroPistolHitExplosion hitExplosion = hitExplosion1;
                
                switch (i)
                {
                    case 1:
                        bullet = bullet2;
                        hitExplosion = hitExplosion2;
                        break;
                    case 2:
                        bullet = bullet3;
                        hitExplosion = hitExplosion3;
                        break;
                    case 3:
                        bullet = bullet4;
                        hitExplosion = hitExplosion4;
                        break;
                }
                
                // insideUnitSphere returns a point within radius 1, so with impactAreaRange 0.5
                // each impact lands within 0.5 units of the destination. A fresh point is drawn on
                // every SetDestination call.
                var impactPoint = destination + Random.insideUnitSphere * impactAreaRange;
                bullet.SetDestination(impactPoint);
                    
                // The explosion goes to the scattered point, not the shared destination.
                hitExplosion.SetPosition(impactPoint, impactPoint - transform.position);
            }

            barrelExplosion1.SetPosition(transform.position, destination - transform.position);
            barrelExplosion2.SetPosition(transform.position, destination - transform.position);
            barrelExplosion3.SetPosition(transform.position, destination - transform.position);
            barrelExplosion4.SetPosition(transform.position, destination - transform.position);
        }

        public override void Play()
        {
            // Delays of 0, 0.3, 0.6 and 0.9 s, so the last bullet leaves 0.9 s after Play.
            TimeManager.Delay(0, () =>
            {
                Shot(bullet1);
            });
            TimeManager.Delay(0.3f, () =>
            {
                Shot(bullet2);
            });
            TimeManager.Delay(0.6f, () =>
            {
                Shot(bullet3);
            });
            TimeManager.Delay(0.9f, () =>
            {
                Shot(bullet4);
            });
        }

        void Shot(VFXMacroPistolBullet bullet)
        {
            // startTransform is cleared when the first bullet fires.
            if (bullet == bullet1)
            {
                startTransform = null;
                barrelExplosion1.Play();
            }

            if (bullet == bullet2)
            {
                barrelExplosion2.Play();
            }
            
            if (bullet == bullet3)
            {
                barrelExplosion3.Play();
            }
            
            if (bullet == bullet4)
            {
                barrelExplosion4.Play();
            }

            // Subscribing per bullet lets one handler receive all four arrivals.
            bullet.OnProjectileDestinationReached += OnProjectileDestinationReached;
            bullet.Play();
        }

        void OnProjectileDestinationReached(VFXProjectile bullet)
        {
            // Raised on every arrival, so listeners can see it up to four times.
            TriggerOnDestinationReached();
            
            bullet.OnProjectileDestinationReached -= OnProjectileDestinationReached;
            
            if (bullet == bullet1)
            {
                hitExplosion1.Play();
            }

            if (bullet == bullet2)
            {
                hitExplosion2.Play();
            }
            
            if (bullet == bullet3)
            {
                hitExplosion3.Play();
            }
            
            // Completion and the container's end depend on bullet4's arrival, whatever order the
            // others land in.
            if (bullet == bullet4)
            {
                TriggerOnCompleted();
                
                hitExplosion4.OnEnded += HitExplosionEnded;
                hitExplosion4.Play();
            }

            // Deactivates each direct child of the bullet so its visuals vanish on impact; the
            // bullet object itself stays active.
            for (int i = 0; i < bullet.transform.childCount; i++)
            {
                bullet.transform.GetChild(i).gameObject.SetActive(false);
            }

            if (BattleManager.engine3D != null)
            {
                // Uses Shake rather than ShakeBlock: a fixed 0.3 shake per arrival with no
                // matching removal.
                BattleManager.engine3D.containerCamera.Shake(0.3f);
            }
        }

        void HitExplosionEnded(VFX hitExplosion)
        {
            hitExplosion.OnEnded -= HitExplosionEnded;
            Destroy();
        }
    }
}
