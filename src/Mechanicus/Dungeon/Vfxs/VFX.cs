/*
 * Base effect component that plays start sounds, animation and child particle systems, then ends
 * after a set duration. Awake caches the Animation and every child ParticleSystem and resets them
 * to a stopped state. Play fires the sounds, optionally with TimeManager delays, starts the
 * animation and particles as configured, and calls DefineEnd to schedule End. End raises OnEnded
 * and destroys the object when autoDestroy is set. Subclasses change the timing by overriding
 * DefineEnd and End, and add per-frame work through UpdatePlaying, which runs only while isPlaying
 * is true.
 */
using System;
using System.Collections.Generic;
using ZenveVik.TimeManager;
using DG.Tweening;
using UnityEngine;
using Sirenix.OdinInspector;


namespace Mechanicus.Dungeon.Vfxs{
public class VFX:MonoBehaviour {
    [Serializable]
    public struct SoundFx {
        [DrawWithUnity]
        [FMODUnity.EventRef]
        public string fmodEvent;

        public float delay;

        public Transform attachedTo;
    }

    /// <summary>
    /// OnEnded is raised from End. OnDestroyed is raised from Destroy before the GameObject is
    /// removed.
    /// </summary>
    public event Action<VFX> OnEnded;
    public event Action<VFX> OnDestroyed;

    [SerializeField] bool autoPlayParticles;
    [SerializeField] bool autoPlayAnimation;
    [SerializeField] protected bool autoDestroy;
    [SerializeField] protected bool updateLockat;
    [SerializeField][DrawWithUnity][FMODUnity.EventRef] protected string fmodEventStart;
    [SerializeField][DrawWithUnity][FMODUnity.EventRef] protected List<string> additionnalEventStart;
    [SerializeField] protected float fmodEventStartDelay;
    
    [SerializeField] protected List<SoundFx> fmodEventsOnStart;
    
    [SerializeField] protected float duration=1;
    
    Animation cAnimation;
    protected ParticleSystem[] particles;

    protected bool isPlaying;

    protected virtual void Awake(){
        cAnimation = gameObject.GetComponent<Animation>();
        particles = gameObject.GetComponentsInChildren<ParticleSystem>();
        ResetData();
    }
    protected virtual void ResetData(){
        // Clears every OnDestroyed subscriber. OnEnded is left as it is.
        OnDestroyed = null;
        ResetAnimation();
        ResetParticules();
        isPlaying =false;
    }
    void ResetAnimation(){
        if(cAnimation==null)
            return;
        cAnimation.playAutomatically = false;
        cAnimation.Stop();
    }
    void ResetParticules(){
        if(particles==null)
            return;
        foreach (ParticleSystem cParticle in particles){
            // Stopping and clearing with children also removes any particles that are already
            // alive, so the effect starts empty.
            cParticle.Stop(true);
            cParticle.Clear(true);
        }
    }

    public virtual void SetPosition(Vector3 position, Vector3 direction, bool worldSpace = true){
        if(transform==null)
            return;
        if (worldSpace)
            transform.position = position;
        else
            transform.localPosition = position;
        if (updateLockat)
            transform.rotation = Quaternion.LookRotation(direction);
    }


    public float GetDuration() {
        return duration;
    }

    public virtual void Play() {
        isPlaying = true;
        // Additional start events only play when fmodEventStart is set, and they share its delay.
        if (!string.IsNullOrEmpty(fmodEventStart)){
            if (fmodEventStartDelay > 0){
                TimeManager.Delay(fmodEventStartDelay, (() => {
                    gameObject.SafePlayOneShotAttached(fmodEventStart);
                    additionnalEventStart.ForEach(e => gameObject.SafePlayOneShotAttached(e));
                }));
            }
            else{
                gameObject.SafePlayOneShotAttached(fmodEventStart);
                additionnalEventStart.ForEach(e => gameObject.SafePlayOneShotAttached(e));
            }
        }
        if(fmodEventsOnStart!=null)
            foreach (var fx in fmodEventsOnStart){
                if (fx.delay>0){
                    // The lambda captures this copy of the struct, and the copy is read when the
                    // delay expires.
                    var previous=fx;
                    TimeManager.Delay(fx.delay, (() => {
                        if (previous.attachedTo!=null)
                            previous.attachedTo.gameObject.SafePlayOneShotAttached(previous.fmodEvent);
                        else
                            gameObject.SafePlayOneShotAttached(previous.fmodEvent);
                    }));
                }else{
                    if(fx.attachedTo!=null)
                        fx.attachedTo.gameObject.SafePlayOneShotAttached(fx.fmodEvent);
                    else
                        gameObject.SafePlayOneShotAttached(fx.fmodEvent);
                }
            }
        if (autoPlayAnimation)
            PlayAnimation();
        if (autoPlayParticles)
            PlayParticules();
        // Only the end is scheduled here. Playback itself does not stop when duration runs out.
        DefineEnd();
    }

    public void Play(float delay) {
        TimeManager.Delay(delay, () => { Play(); });
    }

    public virtual void StopAfterSeconds(float seconds, float delay = -1) {
        TimeManager.Delay(seconds, (() => { Stop(delay); }));
    }

    /// <summary>
    /// Particles stop emitting in every case. The default of -1 keeps the object alive, 0 destroys
    /// it now, and 2 destroys it two seconds later.
    /// </summary>
    public virtual void Stop(float delayDestroy = -1){
        StopParticules();
        if (delayDestroy == 0){
            Destroy();
        }
        else if (delayDestroy >= 0){
            TimeManager.Delay(delayDestroy, Destroy);
        }
    }

    protected virtual void DefineEnd(){
        TimeManager.Delay(duration, End);
    }

    void PlayAnimation(){
        if(cAnimation==null)
            return;
        cAnimation.Play();
    }

    void PlayParticules(){
        if(particles==null)
            return;
        foreach (ParticleSystem cParticle in particles)
            if(cParticle!=null)
                cParticle.Play();
    }

    protected void StopParticules(){
        if(particles==null)
            return;
        foreach (ParticleSystem cParticle in particles)
            if(cParticle!=null)
                cParticle.Stop(false);
    }

    protected virtual void End(){
        OnEnded?.Invoke(this);
        if(autoDestroy)
            Destroy();
    }

    /// <summary>
    /// isPlaying is set by Play and cleared only by ResetData, so UpdatePlaying runs every frame
    /// after the first Play.
    /// </summary>
    protected virtual void Update() {
        if (isPlaying) {
            UpdatePlaying();
        }
    }

    protected virtual void UpdatePlaying() {
        
    }

    public virtual void Destroy() {
        OnDestroyed?.Invoke(this);
        try {
            // This call resolves to Unity's static Object.Destroy(Object), not to the
            // parameterless method it sits in. Any exception it throws is logged and not rethrown.
            Destroy(gameObject);
        } catch (Exception e) {
            Debug.Log(e.Message);
        }
    }

    protected virtual void OnDestroy(){}
}}
