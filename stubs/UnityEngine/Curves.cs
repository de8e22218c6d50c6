// Stand-in for Unity's UnityEngine.AnimationCurve / Keyframe / Gradient (not the engine): real curve and gradient evaluation.
using System;

namespace UnityEngine
{
    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }
    public enum GradientMode { Blend = 0, Fixed = 1 }

    [Serializable]
    public struct Keyframe
    {
        public float time { get; set; } public float value { get; set; } public float inTangent { get; set; } public float outTangent { get; set; }
        public float inWeight { get; set; } public float outWeight { get; set; }
        public Keyframe(float time, float value) : this(time, value, 0, 0) { }
        public Keyframe(float time, float value, float inTangent, float outTangent) : this() { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
    }

    [Serializable]
    public class AnimationCurve
    {
        public Keyframe[] keys = new Keyframe[0];
        public WrapMode preWrapMode { get; set; }
        public WrapMode postWrapMode { get; set; }
        public AnimationCurve() { }
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys ?? new Keyframe[0]; Array.Sort(this.keys, (a, b) => a.time.CompareTo(b.time)); }
        public int length => keys.Length;
        public Keyframe this[int index] => keys[index];
        public int AddKey(float time, float value) => AddKey(new Keyframe(time, value));
        public int AddKey(Keyframe key)
        {
            var l = new System.Collections.Generic.List<Keyframe>(keys); int i = 0;
            while (i < l.Count && l[i].time < key.time) i++;
            if (i < l.Count && l[i].time == key.time) return -1;
            l.Insert(i, key); keys = l.ToArray(); return i;
        }
        public void RemoveKey(int index) { var l = new System.Collections.Generic.List<Keyframe>(keys); l.RemoveAt(index); keys = l.ToArray(); }
        public int MoveKey(int index, Keyframe key) { RemoveKey(index); return AddKey(key); }
        public void SmoothTangents(int index, float weight) { }
        public float Evaluate(float t)
        {
            if (keys.Length == 0) return 0f;
            if (keys.Length == 1) return keys[0].value;
            float start = keys[0].time, end = keys[keys.Length - 1].time, len = end - start;
            if (len > 0 && (t > end && postWrapMode == WrapMode.Loop || t < start && preWrapMode == WrapMode.Loop)) t = start + Mathf.Repeat(t - start, len);
            else if (len > 0 && (t > end && postWrapMode == WrapMode.PingPong || t < start && preWrapMode == WrapMode.PingPong)) t = start + Mathf.PingPong(t - start, len);
            if (t <= start) return keys[0].value;
            if (t >= end) return keys[keys.Length - 1].value;
            int i = 1; while (keys[i].time < t) i++;
            var a = keys[i - 1]; var b = keys[i];
            float dt = b.time - a.time; if (dt <= 0) return b.value;
            if (float.IsInfinity(a.outTangent) || float.IsInfinity(b.inTangent)) return a.value;
            float u = (t - a.time) / dt, u2 = u * u, u3 = u2 * u;
            float h00 = 2 * u3 - 3 * u2 + 1, h10 = u3 - 2 * u2 + u, h01 = -2 * u3 + 3 * u2, h11 = u3 - u2;
            return h00 * a.value + h10 * dt * a.outTangent + h01 * b.value + h11 * dt * b.inTangent;
        }
        public static AnimationCurve Constant(float timeStart, float timeEnd, float value) => new AnimationCurve(new Keyframe(timeStart, value), new Keyframe(timeEnd, value));
        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            float s = timeEnd != timeStart ? (valueEnd - valueStart) / (timeEnd - timeStart) : 0;
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0, s), new Keyframe(timeEnd, valueEnd, s, 0));
        }
        public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd) => new AnimationCurve(new Keyframe(timeStart, valueStart), new Keyframe(timeEnd, valueEnd));
    }

    [Serializable]
    public struct GradientColorKey { public Color color; public float time; public GradientColorKey(Color col, float time) { color = col; this.time = time; } }
    [Serializable]
    public struct GradientAlphaKey { public float alpha; public float time; public GradientAlphaKey(float alpha, float time) { this.alpha = alpha; this.time = time; } }

    [Serializable]
    public class Gradient
    {
        public GradientColorKey[] colorKeys { get; set; } = { new GradientColorKey(Color.white, 0), new GradientColorKey(Color.white, 1) };
        public GradientAlphaKey[] alphaKeys { get; set; } = { new GradientAlphaKey(1, 0), new GradientAlphaKey(1, 1) };
        public GradientMode mode { get; set; }
        public void SetKeys(GradientColorKey[] colorKeys, GradientAlphaKey[] alphaKeys) { this.colorKeys = colorKeys; this.alphaKeys = alphaKeys; }
        public Color Evaluate(float time)
        {
            Color c = Color.white; float a = 1;
            var ck = colorKeys; var ak = alphaKeys;
            if (ck.Length > 0)
            {
                c = ck[0].color;
                for (int i = 0; i < ck.Length; i++)
                {
                    if (time <= ck[i].time) { c = i == 0 || mode == GradientMode.Fixed ? ck[i].color : Color.Lerp(ck[i - 1].color, ck[i].color, Mathf.InverseLerp(ck[i - 1].time, ck[i].time, time)); break; }
                    c = ck[i].color;
                }
            }
            if (ak.Length > 0)
            {
                a = ak[0].alpha;
                for (int i = 0; i < ak.Length; i++)
                {
                    if (time <= ak[i].time) { a = i == 0 || mode == GradientMode.Fixed ? ak[i].alpha : Mathf.Lerp(ak[i - 1].alpha, ak[i].alpha, Mathf.InverseLerp(ak[i - 1].time, ak[i].time, time)); break; }
                    a = ak[i].alpha;
                }
            }
            c.a = a;
            return c;
        }
    }
}
