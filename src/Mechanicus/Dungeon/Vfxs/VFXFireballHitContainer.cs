/*
 * Impact-only fireball effect. Play plays the explosion at the target, adds 0.3 camera shake, and
 * raises destination reached and completion immediately. When the explosion ends, the container
 * passes -0.3 to the shake and destroys itself.
 */
using ZenveVik.TimeManager;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXFireballHitContainer : VFXProjectileContainer
    {
        public VFXFireballHitExplosion hitExplosion;

        protected override void InitializeVfx()
        {
            AddVfx(hitExplosion);
        }

        public override void SetDestination(UnityEngine.Vector3 destination)
        {
            base.SetDestination(destination);
            hitExplosion.SetPosition(destination, destination - transform.position, true);
        }

        public override void Play()
        {
            hitExplosion.OnEnded += HitEndOnEnded;
            hitExplosion.Play();
            
            BattleManager.engine3D.containerCamera.ShakeBlock(0.3f);
            
            TriggerOnDestinationReached();
            TriggerOnCompleted();
        }

        private void HitEndOnEnded(VFX vfx)
        {
            hitExplosion.OnEnded -= HitEndOnEnded;
            
            // This passes the negation of the 0.3 given in Play.
            BattleManager.engine3D.containerCamera.ShakeBlock(-0.3f);
            Destroy();
        }
    }
}
