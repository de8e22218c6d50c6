/*
 * A serializable plain class that hands one FMOD event name and a delay out through
 * IFmodSoundObject. It is stored inline in whatever object serializes it, unlike the asset
 * versions.
 */
using FMODUnity;
using Sirenix.OdinInspector;
using UnityEngine;

namespace ZenveVik.Utils.Fmod
{
    [System.Serializable]
    public class FmodSingleSoundData : IFmodSoundObject
    {
        [SerializeField, DrawWithUnity, EventRef()]
        private string eventName;
        
        [SerializeField] private float delay;

        string IFmodSoundObject.GetFmodEventName()
        {
            return this.eventName;
        }

        float IFmodSoundObject.GetDelay()
        {
            return this.delay;
        }
    }
}
