/*
 * Effect that carries two FMOD sounds with it. SetFmodEvents must run before Play, because Play
 * and Destroy skip any sound that was never created. Each Update passes the frame's delta time to
 * handlers added through the explicit IFmodAttachable event.
 */
using System;
using ZenveVik.Utils.Fmod;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXCtanFireWave : VFX, IFmodAttachable
    {
        
        private FmodEventInstance fmodBullet;
        private FmodEventInstance fmodBulletReverb;
        private Action<float> OnUpdate;
        
        protected override void Update()
        {
            base.Update();
            OnUpdate?.Invoke(UnityEngine.Time.deltaTime);
        }

        public void SetFmodEvents(string fmodEvent, string fmodEventReverb)
        {
            fmodBullet = new FmodEventInstance(fmodEvent, this);
            fmodBulletReverb = new FmodEventInstance(fmodEventReverb, this);
        }

        public override void Play()
        {
            fmodBullet?.Start();
            fmodBulletReverb?.Start();

            base.Play();
        }

        public override void Destroy()
        {
            base.Destroy();
            
            // Both sounds get the same 0.5 stop argument, after the base teardown has run.
            fmodBullet?.Stop(0.5f);
            fmodBulletReverb?.Stop(0.5f);
        }

        event Action<float> IFmodAttachable.OnUpdate
        {
            add => OnUpdate += value;
            remove => OnUpdate -= value;
        }
        UnityEngine.Vector3 IFmodAttachable.GetPosition() => transform.position;
    }
}
