using ZenveVik.TimeManager;
using DG.Tweening;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{

    /// <summary>
    /// Beam stretched along local Y toward its target. When the projectile ends, it narrows X and
    /// Z, hides itself, stops its particles and queues End. DefineEnd also queues End after
    /// duration.
    /// </summary>
    public class VFXRodOfCovenantBeam : VFXProjectile
    {
        public override void SetDestination(Vector3 destination)
        {
            base.SetDestination(destination);

            // scale beam
            float distance = Vector3.Distance(destination, transform.position);
            // Example: a target 17.052 units away gives a Y scale of 2.
            transform.localScale = new Vector3(1, distance/ 8.526f, 1);
        }

        protected override void LaunchProjectile()
        {
        }

        protected override void ProjectileEnd()
        {
            // Tweens X and Z down to 0.1 over 1 with OutQuad easing while keeping Y, so the beam
            // keeps its length as it thins.
            Tweener tween = DOTween.To(
                     () => transform.localScale,
                     x => { transform.localScale = x; },
                     new Vector3(0.1f, 1, 0.1f),
                     1)
                     .SetEase(Ease.OutQuad);

            // The GameObject is deactivated only after the thinning tween completes.
            tween.OnComplete(() => gameObject.SetActive(false));

            foreach (var particle in particles)
            {
                // Stop(false) is called on each particle system in turn.
                particle.Stop(false);
            }

            // End is queued 1.5 after the stop begins, later than the 1 spent thinning the beam.
            TimeManager.Delay(1.5f, End);
        }

        protected override void DefineEnd()
        {
            TimeManager.Delay(duration, End);
        }
    }
}
