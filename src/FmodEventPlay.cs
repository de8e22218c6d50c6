/*
 * Plays one FMOD event attached to this object when it starts. The coroutine Start first waits
 * delay seconds when delay is positive, and an empty event name plays nothing.
 */
using System.Collections;
using FMODUnity;
using Sirenix.OdinInspector;
using UnityEngine;

public class FmodEventPlay : MonoBehaviour
{
    [SerializeField, DrawWithUnity, EventRef()]
    private string fmodEvent;
    
    [SerializeField] private float delay = 0f;

    private IEnumerator Start()
    {
        if (this.delay > 0f)
        {
            yield return new WaitForSeconds(this.delay);
        }

        this.gameObject.SafePlayOneShotAttached(fmodEvent);
    }
}
