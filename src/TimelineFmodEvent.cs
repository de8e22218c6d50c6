/*
 * Starts an FMOD event each time this component is enabled, creating the instance once and reusing
 * it on later enables; destroying the component stops it.
 */
using ZenveVik.Utils.Fmod;
using FMODUnity;
using Sirenix.OdinInspector;
using UnityEngine;

public class TimelineFmodEvent : MonoBehaviour
{
    [SerializeField]
    [DrawWithUnity]
    [EventRef]
    private string musicEvent;

    private FmodEventInstance evtInstance;

    private void OnEnable()
    {
        // Lazy creation means musicEvent is read only on the first enable.
        if (evtInstance == null)
        {
            evtInstance = new FmodEventInstance(musicEvent);
        }
        
        evtInstance.Start();
    }

    private void OnDestroy()
    {
        if (evtInstance != null)
        {
            evtInstance.Stop(2);
        }
    }
}
