/*
 * A ScriptableObject asset created from the FMOD/SoundObject/Single menu. It returns one fixed
 * FMOD event name and delay through IFmodSoundObject, and keeps them in its own asset file.
 */
using FMODUnity;
using Sirenix.OdinInspector;
using UnityEngine;

namespace ZenveVik.Utils.Fmod
{
    [CreateAssetMenu(menuName = "FMOD/SoundObject/Single")]
    public class FmodSingleSoundObject : ScriptableObject, IFmodSoundObject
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
