/*
 * An asset created from the FMOD/SoundObject/Random menu. Each request for an event name picks one
 * at random from its list, and the delay is fixed.
 */
using System.Collections.Generic;
using FMODUnity;
using Sirenix.OdinInspector;
using UnityEngine;

namespace ZenveVik.Utils.Fmod
{
    [CreateAssetMenu(menuName = "FMOD/SoundObject/Random")]
    public class FmodRandomSoundObject : ScriptableObject, IFmodSoundObject
    {
        [SerializeField] private float delay;

        [SerializeField, DrawWithUnity, EventRef()]
        private List<string> randomEvents = new List<string>();

        string IFmodSoundObject.GetFmodEventName()
        {
            // Integer Random.Range excludes the upper bound, so with three events the index is 0,
            // 1 or 2; an empty list makes the indexer throw.
            return this.randomEvents[Random.Range(0, this.randomEvents.Count)];
        }

        float IFmodSoundObject.GetDelay()
        {
            return this.delay;
        }
    }
}
