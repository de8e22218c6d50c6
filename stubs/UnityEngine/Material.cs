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
        public static Shader Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            // Any non-empty name yields a shader, created on the first request and reused after
            // that; Unity returns null for a name that matches no shader.
            if (!s_Shaders.TryGetValue(name, out var s)) s_Shaders[name] = s = new Shader { name = name };
            return s;
        }

        static T Get<T>(int id) => s_Globals.TryGetValue(id, out var v) && v is T t ? t : default;
        public static void SetGlobalFloat(string name, float value) => s_Globals[PropertyToID(name)] = value;
        public static void SetGlobalColor(string name, Color value) => s_Globals[PropertyToID(name)] = value;
        public static void SetGlobalVector(string name, Vector4 value) => s_Globals[PropertyToID(name)] = value;
        public static float GetGlobalFloat(string name) => Get<float>(PropertyToID(name));
        public static Color GetGlobalColor(string name) => Get<Color>(PropertyToID(name));
        internal static void ResetGlobals() { s_Globals.Clear(); s_Keywords.Clear(); }
    }

    public class Material : Object
    {
        internal Dictionary<int, object> m_Props = new Dictionary<int, object>();
        internal HashSet<string> m_Keywords = new HashSet<string>();
        public Shader shader { get; set; }
        public int renderQueue { get; set; } = 2000;

        public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }
        public Material(Material source)
        {
            shader = source.shader; name = source.name; renderQueue = source.renderQueue;
            m_Props = new Dictionary<int, object>(source.m_Props); m_Keywords = new HashSet<string>(source.m_Keywords);
        }

        T Get<T>(int id, T def = default) => m_Props.TryGetValue(id, out var v) && v is T t ? t : def;
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }

        public bool HasProperty(string name) => HasProperty(Shader.PropertyToID(name));
        /// <summary>
        /// Reports every property as present, whatever the shader; Unity answers true only for
        /// properties the material's shader declares.
        /// </summary>
        public bool HasProperty(int id) => true;
        public void SetFloat(string name, float value) => m_Props[Shader.PropertyToID(name)] = value;
        public void SetFloat(int id, float value) => m_Props[id] = value;
        public float GetFloat(string name) => Get<float>(Shader.PropertyToID(name));
        public void SetInt(string name, int value) => SetFloat(name, value);
        public void SetColor(string name, Color value) => m_Props[Shader.PropertyToID(name)] = value;
        public void SetColor(int id, Color value) => m_Props[id] = value;
        public Color GetColor(string name) => GetColor(Shader.PropertyToID(name));
        public Color GetColor(int id) => m_Props.TryGetValue(id, out var v) ? (v is Color c ? c : v is Vector4 w ? (Color)w : Color.white) : Color.white;
        public void SetVector(string name, Vector4 value) => m_Props[Shader.PropertyToID(name)] = value;
        public void SetVector(int id, Vector4 value) => m_Props[id] = value;
        public void SetTexture(string name, Texture value) => m_Props[Shader.PropertyToID(name)] = value;
        public void SetTexture(int id, Texture value) => m_Props[id] = value;
    }

    public sealed class MaterialPropertyBlock
    {
        readonly Dictionary<int, object> m_Props = new Dictionary<int, object>();
        public void SetFloat(string name, float value) => m_Props[Shader.PropertyToID(name)] = value;
    }
}
