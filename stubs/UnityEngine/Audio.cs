// Stand-in for Unity's audio types in UnityEngine (AudioSource, AudioClip, AudioListener) (not the engine): settings and play state are kept; nothing is heard.
using System;

namespace UnityEngine
{

    public sealed class AudioSource : Behaviour
    {
        bool m_Playing; float m_StartTime;
        public float volume { get; set; } = 1f;
        public void Play() { m_Playing = true; m_StartTime = Time.time; }
    }
}
