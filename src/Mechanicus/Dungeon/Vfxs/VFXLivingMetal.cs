/*
 * Effect that starts the sound library's noosphere snapshot with 2 when played and stops it with 2
 * when destroyed, each time before the base behaviour.
 */
using Mechanicus.Dungeon.Data.Libraries;
using UnityEngine;
using ZenveVik.AssetLibrary;

namespace Mechanicus.Dungeon.Vfxs
{
    public class VFXLivingMetal : VFX
    {
        public override void Play()
        {
            SoundLibrary soundLibrary = AssetLibrary.Get<SoundLibrary>();
            
            soundLibrary.noosphereSnapshot.Start(2f);
            
            base.Play();
        }

        public override void Destroy()
        {
            SoundLibrary soundLibrary = AssetLibrary.Get<SoundLibrary>();
            
            // Destroy stops the snapshot even when Play was never called.
            soundLibrary.noosphereSnapshot.Stop(2f);
            
            base.Destroy();
        }
    }
}
