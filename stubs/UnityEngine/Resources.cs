// Stand-in for Unity's UnityEngine.Resources (not the engine): Load/LoadAll answer the assets the host registered (UnityEngine.StandIn.Host.RegisterResource);
// Load also reads a text file shipped in the Resources folder beside the program as a TextAsset.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly List<KeyValuePair<string, Object>> s_Assets = new List<KeyValuePair<string, Object>>();
        /// <summary>
        /// Drops a trailing file extension, so a path that has one still finds the asset, while
        /// Unity's Resources.Load expects the path without an extension.
        /// </summary>
        static string Norm(string p) { p = (p ?? "").Replace('\\', '/').Trim('/'); var dot = p.LastIndexOf('.'); return dot > p.LastIndexOf('/') ? p.Substring(0, dot) : p; }
        internal static void Register(string path, Object asset) => s_Assets.Add(new KeyValuePair<string, Object>(Norm(path), asset));
        internal static void Reset() => s_Assets.Clear();

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        public static Object Load(string path, Type systemTypeInstance)
        {
            var p = Norm(path);
            foreach (var kv in s_Assets) if (kv.Key == p && kv.Value && systemTypeInstance.IsInstanceOfType(Pick(kv.Value, systemTypeInstance))) return Pick(kv.Value, systemTypeInstance);
            return systemTypeInstance.IsAssignableFrom(typeof(TextAsset)) ? LoadText(p) : null;
        }

        /// <summary>A file of the game's Resources folders (copied beside the program as Resources/), any extension.</summary>
        static TextAsset LoadText(string path)
        {
            var folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            if (!Directory.Exists(folder)) return null;
            foreach (var file in Directory.GetFiles(folder, Path.GetFileName(path) + ".*"))
                if (Path.GetFileNameWithoutExtension(file) == Path.GetFileName(path))
                    return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
            return null;
        }
        static Object Pick(Object o, Type t) => !t.IsInstanceOfType(o) && o is GameObject g && typeof(Component).IsAssignableFrom(t) ? g.GetComponent(t) : o;
        public static T[] LoadAll<T>(string path) where T : Object { var l = new List<T>(); foreach (var o in LoadAll(path, typeof(T))) l.Add((T)o); return l.ToArray(); }
        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            var p = Norm(path);
            var l = new List<Object>();
            foreach (var kv in s_Assets)
            {
                if (!kv.Value || !(p.Length == 0 || kv.Key == p || kv.Key.StartsWith(p + "/"))) continue;
                var o = Pick(kv.Value, systemTypeInstance);
                if (o != null && systemTypeInstance.IsInstanceOfType(o)) l.Add(o);
            }
            return l.ToArray();
        }
    }
}
