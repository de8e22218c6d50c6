/*
 * Holds scene-wide FMOD state in one component, whose static instance is set in Start. The
 * SOUND_STOPPED callback runs on the FMOD thread, so OnEnd only pushes the stopped handle onto a
 * locked stack. Update pops one handle per frame and passes it to instanceStopped on the main
 * thread. The static music methods keep one current music slot and one battle music slot; each
 * stops the previous instance with a fade before starting the new one.
 */
using System;
using System.Collections.Generic;
using AOT;
using FMOD.Studio;
using UnityEngine;

namespace ZenveVik.Utils.Fmod
{
    /// <summary>
    /// This script exists for one main reason:
    /// OnStopped Events...
    /// Since FMOD is interacting with the data streaming from the FMOD library, the OnEnd callback is bound to the FMOD thread and not the Unity Main thread.
    /// This would cause a crash if any callbacks from events in the OnEnd function would try to access thread-safe data (since they are not on the main thread).
    /// Hence why we have this special script that allows us to route the main thread.
    /// </summary>
    public class FmodConfig : MonoBehaviour
    {
        
        /// <summary>
        /// Stays null until Start runs; before that every static music method returns without
        /// effect and OnEnd drops stops.
        /// </summary>
        public static FmodConfig instance;
        
        /// <summary>
        /// Raw handles of stopped instances, pushed by OnEnd and popped by Update, last in first
        /// out. Both sides run on different threads, so each access holds stoppedEventLock.
        /// </summary>
        private Stack<IntPtr> stoppedEventPoll = new Stack<IntPtr>();
        private object stoppedEventLock = new object();

        /// <summary>
        /// Receives every stopped handle; each subscriber compares the handle with its own
        /// instance, as FmodEventInstance.OnStop does.
        /// </summary>
        public Action<IntPtr> instanceStopped;

        
        private FmodEventInstance music;
        private FmodEventInstance battleMusic;

        private void Start()
        {
            instance = this;
        }

        private void Update()
        {
            lock(stoppedEventLock)
            {
                // At most one handle is delivered per frame, so three stops in one frame reach
                // subscribers over three frames. With no subscriber, handles wait in the stack.
                if(stoppedEventPoll.Count > 0 && instanceStopped != null)
                    instanceStopped(stoppedEventPoll.Pop());
            }
        }

        public void RegisterToStoppedEvent(FMOD.Studio.EventInstance soundInstance, Action<IntPtr> onStopped)
        {
            if (onEndCallback == null)
                onEndCallback = OnEnd;
            
            soundInstance.setCallback(onEndCallback, FMOD.Studio.EVENT_CALLBACK_TYPE.SOUND_STOPPED);
            instance.instanceStopped += onStopped;
        }

        public void UnRegisterToStoppedEvent(Action<IntPtr> onStopped)
        {
            instanceStopped -= onStopped;
        }

        
        /// <summary>
        /// Kept in a static field so the delegate handed to native FMOD stays referenced and is not
        /// collected; it is created on the first registration and shared by every instance.
        /// </summary>
        static EVENT_CALLBACK onEndCallback;
        
        /// <summary>
        /// Native callbacks under AOT compilation must be static methods marked with this
        /// attribute.
        /// </summary>
        [MonoPInvokeCallback(typeof(EVENT_CALLBACK))]
        static FMOD.RESULT OnEnd(FMOD.Studio.EVENT_CALLBACK_TYPE type, IntPtr eventInstance, IntPtr parameters)
        {
            // Without a started FmodConfig the stop is dropped, but FMOD still gets OK.
            if (instance != null)
            {
                lock(instance.stoppedEventLock)
                {
                    instance.stoppedEventPoll.Push(eventInstance);
                }
            }
            return FMOD.RESULT.OK;
        }
        
        
        
        /// <summary>
        /// The old music fades out while the new one fades in over the same duration, so with 3
        /// seconds both ramps run side by side for 3 seconds.
        /// </summary>
        public static void StartMusic(FmodEventInstance music, float fadeDuration = 3f)
        {
            if (instance == null)
            {
                return;
            }
            
            if (instance.music != null)
            {
                instance.music.Stop(fadeDuration);
            }

            instance.music = music;
            
            instance.music.Start(fadeDuration);
        }
        
        /// <summary>
        /// onEndAction runs once FMOD reports the new music stopped, delivered on the main thread
        /// through Update.
        /// </summary>
        public static void StartMusic(FmodEventInstance music, Action onEndAction, float fadeDuration = 3f)
        {
            if (instance == null)
            {
                return;
            }
            
            if (instance.music != null)
            {
                instance.music.Stop(fadeDuration);
            }

            instance.music = music;
            
            instance.music.Start(fadeDuration, onEndAction);
        }

        public static void StopMusic(float fadeDuration = 3f)
        {
            if (instance == null)
            {
                return;
            }
            
            if (instance.music != null)
            {
                instance.music.Stop(fadeDuration);
            }

            // The slot is cleared at once even while the old music's fade-out is still running.
            instance.music = null;
        }
        
        /// <summary>
        /// Battle music uses its own slot and can play alongside the regular music.
        /// </summary>
        public static void StartBattleMusic(FmodEventInstance music, float fadeDuration = 3f)
        {
            if (instance == null)
            {
                return;
            }
            
            if (instance.battleMusic != null)
            {
                instance.battleMusic.Stop(fadeDuration);
            }

            instance.battleMusic = music;
            
            instance.battleMusic.Start(fadeDuration);
        }

        public static void StopBattleMusic(float fadeDuration = 3f)
        {
            if (instance == null)
            {
                return;
            }
            
            if (instance.battleMusic != null)
            {
                instance.battleMusic.Stop(fadeDuration);
            }

            instance.battleMusic = null;
        }

        /// <summary>
        /// True only while the battle slot is set; StopBattleMusic clears it before its fade-out
        /// finishes.
        /// </summary>
        public static bool HasBattleMusic()
        {
            if (instance == null || instance.battleMusic == null)
            {
                return false;
            }

            return true;
        }
    }
}
