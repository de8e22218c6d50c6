/*
 * Plays the configured FMOD music event each time the object is enabled, creating the instance
 * once and then reusing it. Disabling the object leaves the music playing; only destruction stops
 * it.
 */
using UnityEngine;
using ZenveVik.Utils.Fmod;

public class UIEndingMusicTimeline : MonoBehaviour
{
    [SerializeField, Sirenix.OdinInspector.DrawWithUnity, FMODUnity.EventRef]
    private string musicEvent;
    private FmodEventInstance evtInstance;

    private void OnEnable()
    {
        if(evtInstance == null)
        {
            evtInstance = new FmodEventInstance(musicEvent);
        }

        evtInstance.Start();
    }

    private void OnDestroy()
    {
        if(evtInstance != null)
        {
            evtInstance.Stop(2);
        }
    }
}
