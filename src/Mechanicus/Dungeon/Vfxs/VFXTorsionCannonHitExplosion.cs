/*
 * Explosion that pops in from 0.1 to full size over 0.1 s when played. After duration seconds it
 * shrinks to zero over 0.5 s, and it ends only when that shrink completes.
 */
using DG.Tweening;
using UnityEngine;
using ZenveVik.TimeManager;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXTorsionCannonHitExplosion : VFX
    {
        public override void Play()
        {
            base.Play();
            transform.localScale = Vector3.one * 0.1f;
            DOTween.To(() => transform.localScale, x => transform.localScale = x, Vector3.one, 0.1f).SetEase(Ease.InSine);
        }

        protected override void DefineEnd()
        {
            TimeManager.Delay(duration, () => DOTween.To(() => transform.localScale, x => transform.localScale = x, Vector3.zero, 0.5f).SetEase(Ease.InSine).OnComplete(End));
        }
    }
}
