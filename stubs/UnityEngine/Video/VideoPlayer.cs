// Stand-in for Unity's UnityEngine.Video (not the engine): a VideoPlayer that prepares at once and reaches its end as soon as it plays, so callers waiting on it go on.
using System;

namespace UnityEngine.Video
{
    public enum VideoRenderMode { CameraFarPlane = 0, CameraNearPlane = 1, RenderTexture = 2, MaterialOverride = 3, APIOnly = 4 }
    public enum VideoSource { VideoClip = 0, Url = 1 }
    public enum VideoAudioOutputMode { None = 0, AudioSource = 1, Direct = 2, APIOnly = 3 }

    public sealed class VideoClip : Object
    {
        public double length { get; set; }
        public ulong frameCount { get; set; }
        public double frameRate { get; set; } = 30;
        public uint width { get; set; } = 1920;
        public uint height { get; set; } = 1080;
        public string originalPath { get; set; } = "";
    }

    public sealed class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public delegate void ErrorEventHandler(VideoPlayer source, string message);
        public event EventHandler prepareCompleted, started, loopPointReached;
        public event ErrorEventHandler errorReceived;

        bool m_Prepared, m_Playing, m_Paused;
        public VideoClip clip { get; set; }
        public string url { get; set; }
        public VideoSource source { get; set; }
        public VideoRenderMode renderMode { get; set; }
        public VideoAudioOutputMode audioOutputMode { get; set; }
        public RenderTexture targetTexture { get; set; }
        public Camera targetCamera { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool isLooping { get; set; }
        public bool waitForFirstFrame { get; set; } = true;
        public bool skipOnDrop { get; set; } = true;
        public float playbackSpeed { get; set; } = 1f;
        public double time { get; set; }
        public long frame { get; set; }
        public ulong frameCount => clip != null ? clip.frameCount : 0;
        public double length => clip != null ? clip.length : 0;
        public bool isPrepared => m_Prepared;
        public bool isPlaying => m_Playing && !m_Paused;
        public bool isPaused => m_Paused;
        public Texture texture { get; private set; }
        public void Prepare()
        {
            m_Prepared = true;
            texture = new RenderTexture((int)(clip?.width ?? 16), (int)(clip?.height ?? 16), 0);
            prepareCompleted?.Invoke(this);
        }
        public void Play()
        {
            if (!m_Prepared) Prepare();
            m_Playing = true; m_Paused = false;
            started?.Invoke(this);
            // nothing to show: the clip ends at once
            m_Playing = false;
            time = length;
            loopPointReached?.Invoke(this);
        }
        public void Pause() => m_Paused = true;
        public void Stop() { m_Playing = false; m_Paused = false; time = 0; }
        public void SetDirectAudioVolume(ushort trackIndex, float volume) { }
        public void SetDirectAudioMute(ushort trackIndex, bool mute) { }
        public void SetTargetAudioSource(ushort trackIndex, AudioSource source) { }
        public void EnableAudioTrack(ushort trackIndex, bool enabled) { }
    }
}
