// Stand-in for Unity's Object.Instantiate (not the engine): clones a GameObject with children and components, copying serialized fields by reflection and remapping references into the clone.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

#pragma warning disable SYSLIB0050 // [NonSerialized] is how Unity callers mark fields left out of copies
namespace UnityEngine.StandIn
{
    internal static class Cloner
    {
        static readonly Assembly s_StubAssembly = typeof(Cloner).Assembly;

        internal static Object Instantiate(Object original, Transform parent, bool worldStays, Vector3? pos, Quaternion? rot)
        {
            if (ReferenceEquals(original, null) || original.m_Destroyed) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject || original is Component)
            {
                var srcGo = original is GameObject g ? g : ((Component)original).m_GameObject;
                var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
                Runtime.BeginDefer();
                try
                {
                    var clone = CloneTree(srcGo, map);
                    foreach (var kv in new List<KeyValuePair<object, object>>(map))
                        if (kv.Key is Component sc && !(sc is Transform)) CopyFields(sc, kv.Value, map);
                    clone.m_Name = srcGo.m_Name + "(Clone)";
                    var t = clone.m_Transform;
                    if (parent != null)
                    {
                        if (pos.HasValue) { t.SetParent(parent, false); t.position = pos.Value; t.rotation = rot.Value; }
                        else if (worldStays)
                        {
                            t.m_LocalPosition = srcGo.m_Transform.position; t.m_LocalRotation = srcGo.m_Transform.rotation; t.m_LocalScale = srcGo.m_Transform.lossyScale;
                            t.SetParent(parent, true);
                        }
                        else t.SetParent(parent, false);
                    }
                    else if (pos.HasValue) { t.m_LocalPosition = pos.Value; t.m_LocalRotation = rot.Value; }
                    else { t.m_LocalPosition = srcGo.m_Transform.position; t.m_LocalRotation = srcGo.m_Transform.rotation; }
                    Runtime.Refresh(clone);
                    return (Object)map[original];
                }
                finally { Runtime.EndDefer(); }
            }
            if (original is ScriptableObject so)
            {
                var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
                var c = (ScriptableObject)Create(so.GetType());
                map[so] = c;
                CopyFields(so, c, map);
                c.m_Name = so.m_Name + "(Clone)";
                Runtime.AssetCreated(c);
                return c;
            }
            // stand-in assets (Material, Mesh, Texture...): shallow copy of their values, containers copied
            var copy = (Object)Create(original.GetType());
            var m2 = new Dictionary<object, object>(ReferenceEqualityComparer.Instance) { [original] = copy };
            CopyFields(original, copy, m2);
            copy.m_Name = original.m_Name + "(Clone)";
            return copy;
        }

        static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
        {
            var go = new GameObject(src.m_Name, src.m_Transform is RectTransform ? new[] { typeof(RectTransform) } : null);
            go.m_ActiveSelf = src.m_ActiveSelf;
            go.layer = src.layer; go.tag = src.tag; go.isStatic = src.isStatic; go.hideFlags = src.hideFlags;
            map[src] = go;
            go.m_Transform.CopyFrom(src.m_Transform);
            map[src.m_Transform] = go.m_Transform;
            foreach (var c in src.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                var nc = (Component)Create(c.GetType());
                Runtime.Attach(go, nc);
                if (c is Behaviour b) ((Behaviour)nc).m_Enabled = b.m_Enabled;
                nc.hideFlags = c.hideFlags;
                map[c] = nc;
            }
            foreach (var ct in src.m_Transform.m_Children)
            {
                if (ct.m_Destroyed) continue;
                var child = CloneTree(ct.m_GameObject, map);
                child.m_Transform.m_Parent = go.m_Transform;
                go.m_Transform.m_Children.Add(child.m_Transform);
            }
            return go;
        }

        static bool IsGameType(Type t)
        {
            if (t.Assembly == s_StubAssembly) return false;
            var n = t.Assembly.GetName().Name;
            return !(n.StartsWith("System") || n.StartsWith("Microsoft") || n.StartsWith("Newtonsoft") || n.StartsWith("DotNetZip") || n.StartsWith("JetBrains") || n == "netstandard" || n == "mscorlib");
        }

        static object Create(Type t)
        {
            try { return Activator.CreateInstance(t, true); }
            catch (MissingMethodException) { return RuntimeHelpers.GetUninitializedObject(t); }
        }

        // ---- field copy
        static readonly Dictionary<Type, FieldInfo[]> s_Fields = new Dictionary<Type, FieldInfo[]>();
        static FieldInfo[] FieldsOf(Type type)
        {
            if (s_Fields.TryGetValue(type, out var fs)) return fs;
            var l = new List<FieldInfo>();
            for (var t = type; t != null && t != typeof(object) && t != typeof(Object) && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject); t = t.BaseType)
            {
                bool stub = t.Assembly == s_StubAssembly;
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly && !stub) continue;
                    if (f.IsNotSerialized && !stub) continue;
                    if (!stub)
                    {
                        if (typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                        bool ser = f.IsPublic || f.IsDefined(typeof(SerializeField), true) || f.IsDefined(typeof(SerializeReference), true);
                        if (!ser) foreach (var a in f.GetCustomAttributes(true)) if (a.GetType().Name == "OdinSerializeAttribute") { ser = true; break; }
                        if (!ser) continue;
                    }
                    l.Add(f);
                }
            }
            fs = l.ToArray();
            s_Fields[type] = fs;
            return fs;
        }

        internal static void CopyFields(object src, object dst, Dictionary<object, object> map)
        {
            if (src is ISerializationCallbackReceiver before) try { before.OnBeforeSerialize(); } catch (Exception e) { Debug.LogException(e); }
            foreach (var f in FieldsOf(src.GetType()))
                f.SetValue(dst, CopyValue(f.GetValue(src), map, 0));
            if (dst is ISerializationCallbackReceiver after) try { after.OnAfterDeserialize(); } catch (Exception e) { Debug.LogException(e); }
        }

        static object CopyValue(object v, Dictionary<object, object> map, int depth)
        {
            if (v == null) return null;
            if (v is Object uo) return map.TryGetValue(uo, out var m) ? m : uo;
            var t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || v is string || t.IsValueType) return v;
            if (v is Delegate d)
            {
                if (d.Target is Object to && map.TryGetValue(to, out var nt) && d.GetInvocationList().Length == 1)
                    return Delegate.CreateDelegate(d.GetType(), nt, d.Method);
                return d;
            }
            // The map keeps shared identity, so two fields that hold one object end up holding one
            // shared copy. Unity's serializer, without [SerializeReference], gives each field its
            // own copy.
            if (map.TryGetValue(v, out var done)) return done;
            if (depth > 10) return v;
            if (v is Array arr)
            {
                var na = Array.CreateInstance(t.GetElementType(), arr.Length);
                map[v] = na;
                for (int i = 0; i < arr.Length; i++) na.SetValue(CopyValue(arr.GetValue(i), map, depth + 1), i);
                return na;
            }
            // Dictionaries are copied entry by entry. Unity's own serializer does not serialize
            // Dictionary fields, so in Unity such a field keeps its initial value in the clone.
            if (t.IsGenericType && v is IDictionary dict)
            {
                var nd = (IDictionary)Create(t);
                map[v] = nd;
                foreach (DictionaryEntry e in dict) nd[CopyValue(e.Key, map, depth + 1)] = CopyValue(e.Value, map, depth + 1);
                return nd;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var nl = (IList)Create(t);
                map[v] = nl;
                foreach (var e in (IList)v) nl.Add(CopyValue(e, map, depth + 1));
                return nl;
            }
            if (t.IsGenericType && t.Namespace == "System.Collections.Generic" && t.GetMethod("Add", new[] { t.GetGenericArguments()[0] }) is MethodInfo add && v is IEnumerable items)
            {
                var ns = Create(t);
                map[v] = ns;
                foreach (var e in items) add.Invoke(ns, new[] { CopyValue(e, map, depth + 1) });
                return ns;
            }
            // Unity copies [Serializable] classes (Odin: the game's own classes too); anything else stays shared
            if (!t.IsSerializable && !IsGameType(t) || t.Namespace != null && t.Namespace.StartsWith("System")) return v;
            var no = Create(t);
            map[v] = no;
            foreach (var f in FieldsOf(t)) f.SetValue(no, CopyValue(f.GetValue(v), map, depth + 1));
            return no;
        }
    }
}
