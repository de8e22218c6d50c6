/*
 * A grav cannon projectile that starts a sound attached to itself and grows from zero scale when
 * fired. It stops that sound, then destroys itself 0.3 s after its flight ends. It implements
 * IFmodAttachable, so the sound instance can read its position and receive per-frame delta times
 * through the OnUpdate relay fed from Update.
 */
using System;
using ZenveVik.TimeManager;
using ZenveVik.Utils.Fmod;
using DG.Tweening;
using UnityEngine;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXHeavyGravCannonBullet : VFXProjectile, IFmodAttachable
    {
        private FmodEventInstance fmodBullet;

        private Action<float> OnUpdate;

        protected override void Update()
        {
            base.Update();
            
            OnUpdate?.Invoke(Time.deltaTime);
        }

        protected override void ResetData()
        {
            base.ResetData();
            
            transform.localScale = Vector3.zero;
        }

        public override void Play()
        {
            fmodBullet = new FmodEventInstance("event:/SFX/ATTAQUE_VFX_Armes/M_sfx_VFXAttaque_HEAVYgravCANON_Boule", this);
            fmodBullet.Start();
            
            base.Play();

            // ResetData left the scale at zero, so this tween grows the bullet to a uniform 0.23
            // over 0.1 s with an InSine ease.
            DOTween.To(() => transform.localScale, x => transform.localScale = x, Vector3.one * 0.23f, 0.1f).SetEase(Ease.InSine);
        }

        protected override void ProjectileEnd()
        {
            fmodBullet.Stop();
            
            TimeManager.Delay(0.3f, HideBullet);
        }

        void HideBullet()
        {
            Destroy();
        }     

        event Action<float> IFmodAttachable.OnUpdate { add => OnUpdate += value; remove => OnUpdate -= value; }

        Vector3 IFmodAttachable.GetPosition()
        {
            return transform.position;
        }
    }
}
