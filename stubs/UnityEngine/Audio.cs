// Stand-in for Unity's UnityEngine.AudioSource (not the engine): its volume is kept; nothing is heard.
using System;

namespace UnityEngine
{
    public sealed class AudioSource : Behaviour
    {
        public float volume { get; set; } = 1f;
        public void Play() { }
    }
}
