// Stand-in for Unity's UnityEngine.Video (not the engine): a VideoPlayer that prepares at once and reaches its end as soon as it plays, so callers waiting on it go on.
using System;

namespace UnityEngine.Video
{
    public sealed class VideoClip : Object
    {
        public double length { get; set; }
        public uint width { get; set; } = 1920;
        public uint height { get; set; } = 1080;
    }

    public sealed class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public event EventHandler prepareCompleted, started, loopPointReached;

        bool m_Prepared, m_Playing, m_Paused;
        public VideoClip clip { get; set; }
        public double time { get; set; }
        public double length => clip != null ? clip.length : 0;
        public bool isPrepared => m_Prepared;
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
    }
}
