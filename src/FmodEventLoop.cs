/*
 * Plays a looping FMOD event that follows this object. Start creates an FmodEventInstance with
 * this component as its IFmodAttachable and fades the sound in over startFade. Each Update raises
 * OnUpdate with the frame time, so the instance can copy the current position. On destroy, the
 * loop stops over stopFade and onEndEvent plays once, attached here.
 */
using System;
using ZenveVik.Utils.Fmod;
using FMODUnity;
using Sirenix.OdinInspector;
using UnityEngine;

public class FmodEventLoop : MonoBehaviour, IFmodAttachable
{
    [SerializeField, DrawWithUnity, EventRef()]
    private string loopEvent;
    
    [SerializeField, DrawWithUnity, EventRef()]
    private string onEndEvent;
    
    public float startFade;
    public float stopFade;

    private FmodEventInstance instance;

    void Start()
    {
        instance = new FmodEventInstance(loopEvent, this);
        instance.Start(startFade);
    }

    private event Action<float> OnUpdate;
    
    event Action<float> IFmodAttachable.OnUpdate
    {
        add => OnUpdate += value;
        remove => OnUpdate -= value;
    }

    Vector3 IFmodAttachable.GetPosition()
    {
        return this.transform.position;
    }

    void Update()
    {
        this.OnUpdate?.Invoke(Time.deltaTime);
    }

    void OnDestroy()
    {
        this.instance.Stop(this.stopFade);
        this.gameObject.SafePlayOneShotAttached(this.onEndEvent);
    }
}
