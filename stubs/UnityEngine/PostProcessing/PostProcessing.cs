// Stand-in for Unity's post-processing stack, UnityEngine.Rendering.PostProcessing (not the engine): volumes, profiles, effect settings and parameters keep their values; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine.Rendering.PostProcessing
{
    [Serializable]
    public abstract class ParameterOverride { public bool overrideState; }
    [Serializable]
    public class ParameterOverride<T> : ParameterOverride
    {
        public T value;
        public ParameterOverride() { }
        public ParameterOverride(T value) : this(value, false) { }
        public ParameterOverride(T value, bool overrideState) { this.value = value; this.overrideState = overrideState; }
        public virtual void Override(T x) { overrideState = true; value = x; }
        public static implicit operator T(ParameterOverride<T> prop) => prop.value;
    }
    [Serializable] public sealed class FloatParameter : ParameterOverride<float> { }
    [Serializable] public sealed class IntParameter : ParameterOverride<int> { }
    [Serializable] public sealed class BoolParameter : ParameterOverride<bool> { }
    [Serializable] public sealed class ColorParameter : ParameterOverride<Color> { }
    [Serializable] public sealed class Vector2Parameter : ParameterOverride<Vector2> { }
    [Serializable] public sealed class Vector4Parameter : ParameterOverride<Vector4> { }
    [Serializable] public sealed class TextureParameter : ParameterOverride<Texture> { }

    public abstract class PostProcessEffectSettings : ScriptableObject
    {
        public bool active = true;
        public BoolParameter enabled = new BoolParameter { value = false };
        public virtual bool IsEnabledAndSupported(PostProcessRenderContext context) => enabled.value;
        public void SetAllOverridesTo(bool state, bool excludeEnabled = true) { }
    }
    public sealed class PostProcessRenderContext { public Camera camera { get; set; } }

    public enum AmbientOcclusionMode { ScalableAmbientObscurance, MultiScaleVolumetricObscurance }
    public enum KernelSize { Small, Medium, Large, VeryLarge }
    public enum ScreenSpaceReflectionPreset { Lower, Low, Medium, High, Higher, Ultra, Overkill, Custom }

    [Serializable] public sealed class AmbientOcclusion : PostProcessEffectSettings { public FloatParameter intensity = new FloatParameter(); public ColorParameter color = new ColorParameter(); public FloatParameter radius = new FloatParameter(); }
    [Serializable] public sealed class Bloom : PostProcessEffectSettings { public FloatParameter intensity = new FloatParameter(); public FloatParameter threshold = new FloatParameter { value = 1f }; public FloatParameter softKnee = new FloatParameter { value = 0.5f }; public ColorParameter color = new ColorParameter { value = Color.white }; }
    [Serializable] public sealed class MotionBlur : PostProcessEffectSettings { public FloatParameter shutterAngle = new FloatParameter { value = 270f }; public IntParameter sampleCount = new IntParameter { value = 10 }; }
    [Serializable] public sealed class ChromaticAberration : PostProcessEffectSettings { public FloatParameter intensity = new FloatParameter(); public BoolParameter fastMode = new BoolParameter(); }
    [Serializable] public sealed class DepthOfField : PostProcessEffectSettings { public FloatParameter focusDistance = new FloatParameter { value = 10f }; public FloatParameter aperture = new FloatParameter { value = 5.6f }; public FloatParameter focalLength = new FloatParameter { value = 50f }; }
    [Serializable] public sealed class ScreenSpaceReflections : PostProcessEffectSettings { public FloatParameter maximumMarchDistance = new FloatParameter { value = 100f }; public FloatParameter distanceFade = new FloatParameter { value = 0.5f }; public FloatParameter vignette = new FloatParameter { value = 0.5f }; }
    [Serializable] public sealed class ColorGrading : PostProcessEffectSettings { public FloatParameter postExposure = new FloatParameter(); public FloatParameter saturation = new FloatParameter(); public FloatParameter contrast = new FloatParameter(); public ColorParameter colorFilter = new ColorParameter { value = Color.white }; }
    [Serializable] public sealed class Vignette : PostProcessEffectSettings { public FloatParameter intensity = new FloatParameter(); public ColorParameter color = new ColorParameter { value = Color.black }; }
    [Serializable] public sealed class Grain : PostProcessEffectSettings { public FloatParameter intensity = new FloatParameter(); }

    public sealed class PostProcessProfile : ScriptableObject
    {
        public List<PostProcessEffectSettings> settings = new List<PostProcessEffectSettings>();
        public bool isDirty { get; set; }
        public T AddSettings<T>() where T : PostProcessEffectSettings { var s = CreateInstance<T>(); settings.Add(s); return s; }
        public PostProcessEffectSettings AddSettings(PostProcessEffectSettings effect) { settings.Add(effect); return effect; }
        public void RemoveSettings<T>() where T : PostProcessEffectSettings => settings.RemoveAll(s => s is T);
        public bool HasSettings<T>() where T : PostProcessEffectSettings => settings.Exists(s => s is T);
        public T GetSetting<T>() where T : PostProcessEffectSettings { foreach (var s in settings) if (s is T t) return t; return null; }
        public bool TryGetSettings<T>(out T outSetting) where T : PostProcessEffectSettings { outSetting = GetSetting<T>(); return outSetting != null; }
    }

    public sealed class PostProcessVolume : MonoBehaviour
    {
        public PostProcessProfile sharedProfile;
        public bool isGlobal;
        public float blendDistance;
        public float weight = 1f;
        public float priority;
        PostProcessProfile m_Instance;
        public PostProcessProfile profile
        {
            get
            {
                if (m_Instance == null && sharedProfile != null)
                {
                    m_Instance = ScriptableObject.CreateInstance<PostProcessProfile>();
                    foreach (var s in sharedProfile.settings) m_Instance.settings.Add(s != null ? Instantiate(s) : null);
                }
                return m_Instance;
            }
            set => m_Instance = value;
        }
        public bool HasInstantiatedProfile() => m_Instance != null;
    }

    public sealed class PostProcessLayer : MonoBehaviour
    {
        public enum Antialiasing { None, FastApproximateAntialiasing, SubpixelMorphologicalAntialiasing, TemporalAntialiasing }
        public Antialiasing antialiasingMode;
        public Transform volumeTrigger;
        public LayerMask volumeLayer;
        public bool stopNaNPropagation = true;
        public bool finalBlitToCameraTarget;
        public bool haveBundlesBeenInited => true;
        public void ResetHistory() { }
    }

    public static class PostProcessManager
    {
        public static PostProcessVolume QuickVolume(int layer, float priority, params PostProcessEffectSettings[] settings)
        {
            var go = new GameObject("Quick Volume") { layer = layer };
            var v = go.AddComponent<PostProcessVolume>();
            v.priority = priority; v.isGlobal = true;
            var p = ScriptableObject.CreateInstance<PostProcessProfile>();
            foreach (var s in settings) p.AddSettings(s);
            v.sharedProfile = p;
            return v;
        }
    }
}
