/*
 * Fireball projectile that grows in from zero scale and carries a fixed FMOD sound while in
 * flight. It destroys itself 0.3 seconds after ProjectileEnd. Update feeds the frame's delta time
 * to handlers added through the IFmodAttachable event.
 */
using System;
using ZenveVik.TimeManager;
using ZenveVik.Utils.Fmod;
using DG.Tweening;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXFireballBullet : VFXProjectile, IFmodAttachable
    {
        
        private FmodEventInstance fmodBullet;
        private Action<float> OnUpdate;

        protected override void Update()
        {
            base.Update();
            OnUpdate?.Invoke(UnityEngine.Time.deltaTime);
        }

        protected override void ResetData()
        {
            base.ResetData();
            transform.localScale = UnityEngine.Vector3.zero;
        }

        public override void Play()
        {
            // Trails are cleared, including those on inactive children, so no old trail segments
            // remain when a new flight starts.
            foreach (var trail in gameObject.GetComponentsInChildren<UnityEngine.TrailRenderer>(true))
            {
                trail.Clear();
            }

            fmodBullet = new FmodEventInstance("event:/SFX/ATTAQUE_VFX_NECRON/M_sfx_VFXAttaqueN_CTHAN_petiteBoule", this);
            fmodBullet.Start();
            
            base.Play();
            // The bullet grows from the zero scale set in ResetData to 0.23 over 0.1 seconds.
            DOTween.To(() => transform.localScale, x => transform.localScale = x, UnityEngine.Vector3.one * 0.23f, 0.1f).SetEase(Ease.OutSine);
        }

        protected override void ProjectileEnd()
        {
            // Play must have run first, because fmodBullet is only created there.
            fmodBullet.Stop();
            TimeManager.Delay(0.3f, HideBullet);
        }

        private void HideBullet()
        {
            Destroy();
        }
        
        event Action<float> IFmodAttachable.OnUpdate
        {
            add => OnUpdate += value;
            remove => OnUpdate -= value;
        }
        UnityEngine.Vector3 IFmodAttachable.GetPosition() => transform.position;
    }
}
