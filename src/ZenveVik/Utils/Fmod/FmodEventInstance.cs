/*
 * Wraps one FMOD event instance with volume fades, timed parameter changes, position following and
 * a stop callback. Given an IFmodAttachable, the constructor subscribes to its OnUpdate to copy
 * the position into the 3D attributes every frame. Start and Stop ramp the volume between 0 and 1
 * with DOTween. A stop action given to Start is registered with FmodConfig, whose main-thread
 * dispatch calls OnStop with each stopped handle. Every public method returns early when the
 * instance could not be created.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using FMOD.Studio;
using FMODUnity;

namespace ZenveVik.Utils.Fmod
{
    public class FmodEventInstance
    {
        private string eventPath;
        /// <summary>
        /// Set by Start; cleared by Stop or the stopped callback. With a fade-out it turns false as
        /// soon as Stop is called, before the sound is silent.
        /// </summary>
        public bool isPlaying;

        public EventInstance eventInstance;

        /// <summary>
        /// The volume the fade tweens read and write; each tween step pushes it to FMOD.
        /// </summary>
        private float volume;
        /// <summary>
        /// The running fade. Start and Stop kill it first, so two fades never fight over the
        /// volume.
        /// </summary>
        private Tween twnVolume;

        private event Action onStop;
        /// <summary>
        /// Remembers the action added to onStop, so the next Start or Stop can remove it again.
        /// </summary>
        private Action onStopAction;

        /// <summary>
        /// Marks that OnStop was registered with FmodConfig, so Stop unsubscribes it.
        /// </summary>
        private bool registeredToStopEvent;

        private IFmodAttachable fmodAttachable;

        /// <summary>
        /// One wrapper per parameter name, created on the first timed change and reused so later
        /// changes can kill its tween.
        /// </summary>
        private Dictionary<string, FmodParameterInstance> parameters = new Dictionary<string, FmodParameterInstance>();

        public FmodEventInstance(string eventPath, IFmodAttachable fmodAttachable = null)
        {
            this.eventPath = eventPath;

            this.fmodAttachable = fmodAttachable;

            this.eventInstance = null;

            try
            {
                this.eventInstance = RuntimeManager.CreateInstance(eventPath);
            }
            catch (Exception e)
            {
                // An unknown path can throw here; the instance stays null, and the early return
                // below skips subscription and tween setup.
                this.eventInstance = null;
            }
            
            if (this.eventInstance == null)
            {
                return;
            }

            if (fmodAttachable != null)
            {
                fmodAttachable.OnUpdate += OnUpdate;
            }

            // An empty sequence gives twnVolume a value to kill before any fade exists.
            this.twnVolume = DOTween.Sequence();
            
            // The event's current volume is the starting value for a fade-out issued before any
            // Start.
            this.eventInstance.getVolume(out var value, out _);

            this.volume = value;
        }

        public void SetPosition(UnityEngine.Vector3 position)
        {
            if (this.eventInstance == null)
            {
                return;
            }

            this.eventInstance.set3DAttributes(position.To3DAttributes());
        }

        private void OnUpdate(float deltaTime)
        {
            if (this.eventInstance == null)
            {
                return;
            }
            
            // Only subscribed when fmodAttachable was non-null, so it is set here.
            this.eventInstance.set3DAttributes(this.fmodAttachable.GetPosition().To3DAttributes());
        }

        private FmodParameterInstance GetParameter(string name)
        {
            this.parameters.TryGetValue(name, out var parameter);

            if (parameter == null)
            {
                // The first timed change on a name creates the wrapper, which looks up the FMOD
                // parameter once.
                parameter = new FmodParameterInstance(this.eventInstance, name);
                this.parameters.Add(name, parameter);
            }

            return parameter;
        }
        
        public void SetParameter(string name, float value, float duration = 0f)
        {
            if (this.eventInstance == null)
            {
                return;
            }
            
            // A zero or negative duration sets the value directly; a wrapper left by an earlier
            // timed change is set too, which stops its ramp.
            if (duration <= 0f)
            {
                if (this.parameters.TryGetValue(name, out var running))
                {
                    running.SetValue(value, 0f);
                }
                this.eventInstance.setParameterValue(name, value);
                return;
            }
            
            // A new wrapper's stored value starts at 0, so SetParameter("x", 1, 2) on a fresh name
            // ramps 0 to 1 over 2 seconds whatever the event's current value.
            GetParameter(name).SetValue(value, duration);
        }
        
        public void Start(float fadeDuration = 0f, Action onStopAction = null)
        {
            if (this.eventInstance == null)
            {
                return;
            }
            
            if (this.twnVolume != null)
            {
                // Killing without completing skips OnComplete, so restarting during a fade-out
                // cancels the pending stop.
                this.twnVolume.Kill(false);
            }

            if (this.onStopAction != null)
            {
                // Drops the earlier stop action so a restart does not also fire the old callback.
                this.onStop -= this.onStopAction;
            }

            this.eventInstance.start();
            isPlaying = true;

            if (onStopAction != null)
            {
                // FmodConfig.instance must already be set whenever a stop action is passed.
                FmodConfig.instance.RegisterToStoppedEvent(this.eventInstance, OnStop);
                this.registeredToStopEvent = true;
                this.onStopAction = onStopAction;
                this.onStop += onStopAction;
            }

            if (fadeDuration <= 0f)
            {
                // Without a fade the volume jumps straight to 1, not to the volume read in the
                // constructor.
                this.volume = 1f;
                this.eventInstance.setVolume(1f);
                return;
            }

            this.volume = 0f;
            this.eventInstance.setVolume(0f);

            this.twnVolume = DOTween.To(() => this.volume, x => this.volume = x, 1f, fadeDuration).OnUpdate(delegate
            {
                this.eventInstance.setVolume(this.volume);
            });
        }
        
        public void Stop(float fadeDuration = 0f)
        {
            if (this.eventInstance == null)
            {
                return;
            }
            
            if (this.twnVolume != null)
            {
                this.twnVolume.Kill(false);
            }
            if (this.onStopAction != null)
            {
                this.onStop -= this.onStopAction;
            }
            if (this.registeredToStopEvent)
            {
                FmodConfig.instance.UnRegisterToStoppedEvent(OnStop);
            }
            
            if (fadeDuration <= 0f)
            {
                this.isPlaying = false;
                this.eventInstance.stop(STOP_MODE.IMMEDIATE);
                return;
            }

            this.isPlaying = false;

            // Fades from wherever the volume is; stopping at 0.4 midway through a fade-in ramps
            // 0.4 to 0. Then it stops with ALLOWFADEOUT so FMOD's own release can play.
            this.twnVolume = DOTween.To(() => this.volume, x => this.volume = x, 0f, fadeDuration).OnUpdate(delegate
            {
                this.eventInstance.setVolume(this.volume);
            }).OnComplete(delegate
            {
                this.eventInstance.stop(STOP_MODE.ALLOWFADEOUT);
            });
        }

        private void OnStop(IntPtr instance)
        {
            // FmodConfig reports every stopped instance, so only a matching raw handle is handled.
            // OnStop unsubscribes itself before running the stop actions.
            if (instance == this.eventInstance.getRaw())
            {
                this.isPlaying = false;
                FmodConfig.instance.UnRegisterToStoppedEvent(OnStop);
                this.onStop?.Invoke();
            }
        }

        public string GetEventPath()
        {
            return this.eventPath;
        }
    }
}
