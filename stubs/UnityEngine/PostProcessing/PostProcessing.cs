// Stand-in for Unity's post-processing stack, UnityEngine.Rendering.PostProcessing (not the engine): volumes, profiles, effect settings and parameters keep their values; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine.Rendering.PostProcessing
{
    [Serializable]
    public abstract class ParameterOverride { }
    [Serializable]
    public class ParameterOverride<T> : ParameterOverride
    {
        public T value;
        public ParameterOverride() { }
        public static implicit operator T(ParameterOverride<T> prop) => prop.value;
    }
    [Serializable] public sealed class FloatParameter : ParameterOverride<float> { }
    [Serializable] public sealed class BoolParameter : ParameterOverride<bool> { }

    public abstract class PostProcessEffectSettings : ScriptableObject
    {
        public bool active = true;
        public BoolParameter enabled = new BoolParameter { value = false };
    }

    [Serializable] public sealed class AmbientOcclusion : PostProcessEffectSettings { }
    [Serializable] public sealed class Bloom : PostProcessEffectSettings { }
    [Serializable] public sealed class MotionBlur : PostProcessEffectSettings { }
    [Serializable] public sealed class ChromaticAberration : PostProcessEffectSettings { public FloatParameter intensity = new FloatParameter(); }
    [Serializable] public sealed class DepthOfField : PostProcessEffectSettings { public FloatParameter aperture = new FloatParameter { value = 5.6f }; public FloatParameter focalLength = new FloatParameter { value = 50f }; }
    [Serializable] public sealed class ScreenSpaceReflections : PostProcessEffectSettings { }

    public sealed class PostProcessProfile : ScriptableObject
    {
        public List<PostProcessEffectSettings> settings = new List<PostProcessEffectSettings>();
        /// <summary>
        /// Removes every setting of type T and does nothing when there is none, while Unity's
        /// RemoveSettings throws InvalidOperationException when the profile lacks the effect.
        /// </summary>
        public void RemoveSettings<T>() where T : PostProcessEffectSettings => settings.RemoveAll(s => s is T);
        public T GetSetting<T>() where T : PostProcessEffectSettings { foreach (var s in settings) if (s is T t) return t; return null; }
        public bool TryGetSettings<T>(out T outSetting) where T : PostProcessEffectSettings { outSetting = GetSetting<T>(); return outSetting != null; }
    }

    public sealed class PostProcessVolume : MonoBehaviour
    {
        public PostProcessProfile sharedProfile;
        public float weight = 1f;
        PostProcessProfile m_Instance;
        public PostProcessProfile profile
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = ScriptableObject.CreateInstance<PostProcessProfile>();
                    if (sharedProfile != null) foreach (var s in sharedProfile.settings) m_Instance.settings.Add(s != null ? Instantiate(s) : null);
                }
                return m_Instance;
            }
            set => m_Instance = value;
        }
    }

    public sealed class PostProcessLayer : MonoBehaviour
    {
        public enum Antialiasing { None, FastApproximateAntialiasing, SubpixelMorphologicalAntialiasing, TemporalAntialiasing }
        public Antialiasing antialiasingMode;
    }
}
