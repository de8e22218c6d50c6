// Stand-in for Unity's UnityEngine.Light / LensFlare (not the engine): keep their values; light nothing.
using System;

namespace UnityEngine
{
    public sealed class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
    }

    public sealed class LensFlare : Behaviour
    {
        public float brightness { get; set; } = 1f;
    }
}
