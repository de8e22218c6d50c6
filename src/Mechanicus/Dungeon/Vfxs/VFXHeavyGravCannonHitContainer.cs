/*
 * Plays the grav cannon impact at the destination and raises reached and completed at once. The
 * container itself lives on until the explosion ends.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Level;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXHeavyGravCannonHitContainer : VFXProjectileContainer
    {
        public VFXHeavyGravCannonHitExplosion hitExplosion;

        protected override void InitializeVfx()
        {
            AddVfx(hitExplosion);
        }

        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);

            hitExplosion.SetPosition(destination, destination - transform.position);
        }

        public override void Play()
        {
            hitExplosion.OnEnded += HitEndOnEnded;
            hitExplosion.Play();
            
            // Adds 0.3 to the camera's shake block. HitEndOnEnded passes -0.3, so the two calls
            // cancel out once the explosion ends.
            BattleManager.engine3D.containerCamera.ShakeBlock(0.3f);

            TriggerOnDestinationReached();
            
            TriggerOnCompleted();
        }
        
        void HitEndOnEnded(VFX vfx)
        {
            hitExplosion.OnEnded -= HitEndOnEnded;

            BattleManager.engine3D.containerCamera.ShakeBlock(-0.3f);
            
            Destroy();
        }
    }
}
