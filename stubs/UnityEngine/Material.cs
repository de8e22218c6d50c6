// Stand-in for Unity's UnityEngine.Shader / Material / MaterialPropertyBlock (not the engine): properties and shader globals keep their values; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Shader : Object
    {
        static readonly Dictionary<string, int> s_Ids = new Dictionary<string, int>();
        static readonly List<string> s_Names = new List<string>();
        static readonly Dictionary<int, object> s_Globals = new Dictionary<int, object>();
        static readonly HashSet<string> s_Keywords = new HashSet<string>();
        static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();

        public static int PropertyToID(string name)
        {
            if (!s_Ids.TryGetValue(name, out var id)) { id = s_Names.Count + 1; s_Ids[name] = id; s_Names.Add(name); }
            return id;
        }
        internal static string NameOf(int id) => id > 0 && id <= s_Names.Count ? s_Names[id - 1] : null;
        public static Shader Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (!s_Shaders.TryGetValue(name, out var s)) s_Shaders[name] = s = new Shader { name = name };
            return s;
        }
        public bool isSupported => true;
        public int renderQueue => 2000;
        public int maximumLOD { get; set; }
        public static int globalMaximumLOD { get; set; }

        static T Get<T>(int id) => s_Globals.TryGetValue(id, out var v) && v is T t ? t : default;
        public static void SetGlobalFloat(string name, float value) => s_Globals[PropertyToID(name)] = value;
        public static void SetGlobalFloat(int id, float value) => s_Globals[id] = value;
        public static void SetGlobalInt(string name, int value) => s_Globals[PropertyToID(name)] = (float)value;
        public static void SetGlobalInt(int id, int value) => s_Globals[id] = (float)value;
        public static void SetGlobalColor(string name, Color value) => s_Globals[PropertyToID(name)] = value;
        public static void SetGlobalColor(int id, Color value) => s_Globals[id] = value;
        public static void SetGlobalVector(string name, Vector4 value) => s_Globals[PropertyToID(name)] = value;
        public static void SetGlobalVector(int id, Vector4 value) => s_Globals[id] = value;
        public static void SetGlobalTexture(string name, Texture value) => s_Globals[PropertyToID(name)] = value;
        public static void SetGlobalTexture(int id, Texture value) => s_Globals[id] = value;
        public static void SetGlobalMatrix(string name, Matrix4x4 value) => s_Globals[PropertyToID(name)] = value;
        public static void SetGlobalMatrix(int id, Matrix4x4 value) => s_Globals[id] = value;
        public static void SetGlobalFloatArray(string name, float[] values) => s_Globals[PropertyToID(name)] = values;
        public static void SetGlobalVectorArray(string name, Vector4[] values) => s_Globals[PropertyToID(name)] = values;
        public static float GetGlobalFloat(string name) => Get<float>(PropertyToID(name));
        public static float GetGlobalFloat(int id) => Get<float>(id);
        public static int GetGlobalInt(string name) => (int)Get<float>(PropertyToID(name));
        public static Color GetGlobalColor(string name) => Get<Color>(PropertyToID(name));
        public static Color GetGlobalColor(int id) => Get<Color>(id);
        public static Vector4 GetGlobalVector(string name) => Get<Vector4>(PropertyToID(name));
        public static Vector4 GetGlobalVector(int id) => Get<Vector4>(id);
        public static Texture GetGlobalTexture(string name) => Get<Texture>(PropertyToID(name));
        public static void EnableKeyword(string keyword) => s_Keywords.Add(keyword);
        public static void DisableKeyword(string keyword) => s_Keywords.Remove(keyword);
        public static bool IsKeywordEnabled(string keyword) => s_Keywords.Contains(keyword);
        public static void WarmupAllShaders() { }
        internal static void ResetGlobals() { s_Globals.Clear(); s_Keywords.Clear(); }
    }

    public class Material : Object
    {
        internal Dictionary<int, object> m_Props = new Dictionary<int, object>();
        internal HashSet<string> m_Keywords = new HashSet<string>();
        public Shader shader { get; set; }
        public int renderQueue { get; set; } = 2000;
        public bool enableInstancing { get; set; }
        public bool doubleSidedGI { get; set; }
        public MaterialGlobalIlluminationFlags globalIlluminationFlags { get; set; }
        public int passCount => 1;

        public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }
        public Material(Material source)
        {
            shader = source.shader; name = source.name; renderQueue = source.renderQueue;
            m_Props = new Dictionary<int, object>(source.m_Props); m_Keywords = new HashSet<string>(source.m_Keywords);
        }
        [Obsolete] public Material(string contents) { name = ""; }

        T Get<T>(int id, T def = default) => m_Props.TryGetValue(id, out var v) && v is T t ? t : def;
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public Vector2 mainTextureOffset { get => GetTextureOffset("_MainTex"); set => SetTextureOffset("_MainTex", value); }
        public Vector2 mainTextureScale { get => GetTextureScale("_MainTex"); set => SetTextureScale("_MainTex", value); }
        public string[] shaderKeywords { get => new List<string>(m_Keywords).ToArray(); set => m_Keywords = new HashSet<string>(value ?? new string[0]); }

        public bool HasProperty(string name) => HasProperty(Shader.PropertyToID(name));
        public bool HasProperty(int id) => true;
        public void SetFloat(string name, float value) => m_Props[Shader.PropertyToID(name)] = value;
        public void SetFloat(int id, float value) => m_Props[id] = value;
        public float GetFloat(string name) => Get<float>(Shader.PropertyToID(name));
        public float GetFloat(int id) => Get<float>(id);
        public void SetInt(string name, int value) => SetFloat(name, value);
        public void SetInt(int id, int value) => SetFloat(id, value);
        public int GetInt(string name) => (int)GetFloat(name);
        public int GetInt(int id) => (int)GetFloat(id);
        public void SetColor(string name, Color value) => m_Props[Shader.PropertyToID(name)] = value;
        public void SetColor(int id, Color value) => m_Props[id] = value;
        public Color GetColor(string name) => GetColor(Shader.PropertyToID(name));
        public Color GetColor(int id) => m_Props.TryGetValue(id, out var v) ? (v is Color c ? c : v is Vector4 w ? (Color)w : Color.white) : Color.white;
        public void SetVector(string name, Vector4 value) => m_Props[Shader.PropertyToID(name)] = value;
        public void SetVector(int id, Vector4 value) => m_Props[id] = value;
        public Vector4 GetVector(string name) => GetVector(Shader.PropertyToID(name));
        public Vector4 GetVector(int id) => m_Props.TryGetValue(id, out var v) ? (v is Vector4 w ? w : v is Color c ? (Vector4)c : Vector4.zero) : Vector4.zero;
        public void SetTexture(string name, Texture value) => m_Props[Shader.PropertyToID(name)] = value;
        public void SetTexture(int id, Texture value) => m_Props[id] = value;
        public Texture GetTexture(string name) => Get<Texture>(Shader.PropertyToID(name));
        public Texture GetTexture(int id) => Get<Texture>(id);
        public void SetMatrix(string name, Matrix4x4 value) => m_Props[Shader.PropertyToID(name)] = value;
        public void SetMatrix(int id, Matrix4x4 value) => m_Props[id] = value;
        public Matrix4x4 GetMatrix(string name) => Get<Matrix4x4>(Shader.PropertyToID(name));
        public void SetFloatArray(string name, float[] values) => m_Props[Shader.PropertyToID(name)] = values;
        public void SetColorArray(string name, Color[] values) => m_Props[Shader.PropertyToID(name)] = values;
        public void SetVectorArray(string name, Vector4[] values) => m_Props[Shader.PropertyToID(name)] = values;
        public void SetTextureOffset(string name, Vector2 value) => m_Props[Shader.PropertyToID(name + "_ST_Offset")] = value;
        public void SetTextureOffset(int id, Vector2 value) => SetTextureOffset(Shader.NameOf(id) ?? id.ToString(), value);
        public Vector2 GetTextureOffset(string name) => Get<Vector2>(Shader.PropertyToID(name + "_ST_Offset"));
        public void SetTextureScale(string name, Vector2 value) => m_Props[Shader.PropertyToID(name + "_ST_Scale")] = value;
        public void SetTextureScale(int id, Vector2 value) => SetTextureScale(Shader.NameOf(id) ?? id.ToString(), value);
        public Vector2 GetTextureScale(string name) => Get(Shader.PropertyToID(name + "_ST_Scale"), Vector2.one);
        public void EnableKeyword(string keyword) => m_Keywords.Add(keyword);
        public void DisableKeyword(string keyword) => m_Keywords.Remove(keyword);
        public bool IsKeywordEnabled(string keyword) => m_Keywords.Contains(keyword);
        public void CopyPropertiesFromMaterial(Material mat) { m_Props = new Dictionary<int, object>(mat.m_Props); m_Keywords = new HashSet<string>(mat.m_Keywords); }
        public void SetOverrideTag(string tag, string val) { }
        public string GetTag(string tag, bool searchFallbacks) => "";
        public string GetTag(string tag, bool searchFallbacks, string defaultValue) => defaultValue;
        public bool SetPass(int pass) => true;
        public void SetShaderPassEnabled(string passName, bool enabled) { }
        public void Lerp(Material start, Material end, float t)
        {
            foreach (var kv in start.m_Props)
            {
                end.m_Props.TryGetValue(kv.Key, out var e);
                if (kv.Value is float a && e is float b) m_Props[kv.Key] = Mathf.Lerp(a, b, t);
                else if (kv.Value is Color ca && e is Color cb) m_Props[kv.Key] = Color.Lerp(ca, cb, t);
            }
        }
    }

    [Flags] public enum MaterialGlobalIlluminationFlags { None = 0, RealtimeEmissive = 1, BakedEmissive = 2, EmissiveIsBlack = 4, AnyEmissive = 3 }

    public sealed class MaterialPropertyBlock
    {
        readonly Dictionary<int, object> m_Props = new Dictionary<int, object>();
        public bool isEmpty => m_Props.Count == 0;
        public void Clear() => m_Props.Clear();
        T Get<T>(int id) => m_Props.TryGetValue(id, out var v) && v is T t ? t : default;
        public void SetFloat(string name, float value) => m_Props[Shader.PropertyToID(name)] = value;
        public void SetFloat(int id, float value) => m_Props[id] = value;
        public void SetInt(string name, int value) => SetFloat(name, value);
        public void SetColor(string name, Color value) => m_Props[Shader.PropertyToID(name)] = value;
        public void SetColor(int id, Color value) => m_Props[id] = value;
        public void SetVector(string name, Vector4 value) => m_Props[Shader.PropertyToID(name)] = value;
        public void SetVector(int id, Vector4 value) => m_Props[id] = value;
        public void SetTexture(string name, Texture value) => m_Props[Shader.PropertyToID(name)] = value;
        public void SetTexture(int id, Texture value) => m_Props[id] = value;
        public void SetMatrix(string name, Matrix4x4 value) => m_Props[Shader.PropertyToID(name)] = value;
        public void SetFloatArray(string name, float[] values) => m_Props[Shader.PropertyToID(name)] = values;
        public void SetFloatArray(int id, float[] values) => m_Props[id] = values;
        public void SetVectorArray(string name, Vector4[] values) => m_Props[Shader.PropertyToID(name)] = values;
        public void SetVectorArray(int id, Vector4[] values) => m_Props[id] = values;
        public float GetFloat(string name) => Get<float>(Shader.PropertyToID(name));
        public float GetFloat(int id) => Get<float>(id);
        public Color GetColor(string name) => Get<Color>(Shader.PropertyToID(name));
        public Vector4 GetVector(string name) => Get<Vector4>(Shader.PropertyToID(name));
        public Texture GetTexture(string name) => Get<Texture>(Shader.PropertyToID(name));
    }
}
