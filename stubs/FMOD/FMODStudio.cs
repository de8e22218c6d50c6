// Stand-in for FMOD's FMOD.Studio API (not the library): event instances, parameters and buses that keep
// their volume, parameter values and playback state, and play nothing.
using System;
using System.Collections.Generic;

namespace FMOD.Studio
{
    public enum STOP_MODE { ALLOWFADEOUT, IMMEDIATE }
    public enum PLAYBACK_STATE { PLAYING, SUSTAINING, STOPPED, STARTING, STOPPING }

    [Flags]
    public enum EVENT_CALLBACK_TYPE : uint
    {
        CREATED = 0x1, DESTROYED = 0x2, STARTING = 0x4, STARTED = 0x8, RESTARTED = 0x10, STOPPED = 0x20,
        START_FAILED = 0x40, SOUND_PLAYED = 0x2000, SOUND_STOPPED = 0x4000, ALL = 0xFFFFFFFF
    }

    public delegate RESULT EVENT_CALLBACK(EVENT_CALLBACK_TYPE type, IntPtr eventInstance, IntPtr parameters);

    /// <summary>One parameter of an event: keeps its value.</summary>
    public class ParameterInstance
    {
        private float value;
        public RESULT setValue(float value) { this.value = value; return RESULT.OK; }
    }

    /// <summary>
    /// One instance of an event path: keeps volume, parameters, 3D attributes and playback state.
    /// Stopping it reports SOUND_STOPPED to a callback registered for it.
    /// </summary>
    public class EventInstance
    {
        private static long nextHandle = 1;

        private readonly IntPtr handle = new IntPtr(nextHandle++);
        private readonly Dictionary<string, ParameterInstance> parameters = new Dictionary<string, ParameterInstance>();
        private float volume = 1f;
        private PLAYBACK_STATE state = PLAYBACK_STATE.STOPPED;
        private ATTRIBUTES_3D attributes;
        private EVENT_CALLBACK callback;
        private EVENT_CALLBACK_TYPE callbackMask;

        public string path;

        public EventInstance(string path) { this.path = path; }

        public IntPtr getRaw() { return handle; }

        public RESULT start() { state = PLAYBACK_STATE.PLAYING; return RESULT.OK; }

        public RESULT stop(STOP_MODE mode)
        {
            bool wasPlaying = state != PLAYBACK_STATE.STOPPED;
            state = PLAYBACK_STATE.STOPPED;
            if (wasPlaying && callback != null && (callbackMask & EVENT_CALLBACK_TYPE.SOUND_STOPPED) != 0)
            {
                callback(EVENT_CALLBACK_TYPE.SOUND_STOPPED, handle, IntPtr.Zero);
            }
            return RESULT.OK;
        }


        public RESULT setVolume(float volume) { this.volume = volume; return RESULT.OK; }
        public RESULT getVolume(out float volume, out float finalVolume) { volume = this.volume; finalVolume = this.volume; return RESULT.OK; }

        public RESULT set3DAttributes(ATTRIBUTES_3D attributes) { this.attributes = attributes; return RESULT.OK; }

        public RESULT getParameter(string name, out ParameterInstance instance)
        {
            if (!parameters.TryGetValue(name, out instance))
            {
                instance = new ParameterInstance();
                parameters.Add(name, instance);
            }
            return RESULT.OK;
        }

        public RESULT setParameterValue(string name, float value)
        {
            getParameter(name, out var instance);
            return instance.setValue(value);
        }

        public RESULT setCallback(EVENT_CALLBACK callback, EVENT_CALLBACK_TYPE callbackmask = EVENT_CALLBACK_TYPE.ALL)
        {
            this.callback = callback;
            this.callbackMask = callbackmask;
            return RESULT.OK;
        }

    }

    /// <summary>A mixer bus by path: keeps its volume.</summary>
    public class Bus
    {
        private float volume = 1f;
        public string path;
        public Bus(string path) { this.path = path; }
        public RESULT setVolume(float volume) { this.volume = volume; return RESULT.OK; }
        public RESULT getVolume(out float volume, out float finalVolume) { volume = this.volume; finalVolume = this.volume; return RESULT.OK; }
    }
}
