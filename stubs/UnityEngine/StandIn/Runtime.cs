// Stand-in for Unity's player loop (not the engine): registry of live objects, MonoBehaviour lifecycle (Awake/OnEnable/Start/Update/LateUpdate/FixedUpdate/OnDisable/OnDestroy), destroy queue.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.StandIn
{
    internal static class Runtime
    {
        // ---- registry of live game objects (insertion order, tombstones compacted now and then)
        static readonly List<GameObject> s_Objects = new List<GameObject>();
        static int s_Holes;
        internal static readonly List<ScriptableObject> s_Assets = new List<ScriptableObject>();

        internal static void Register(GameObject go) { go.m_RegistryIndex = s_Objects.Count; s_Objects.Add(go); }
        static void Unregister(GameObject go)
        {
            if (go.m_RegistryIndex < 0) return;
            s_Objects[go.m_RegistryIndex] = null; go.m_RegistryIndex = -1;
            if (++s_Holes > 64 && s_Holes > s_Objects.Count / 2)
            {
                int j = 0;
                for (int i = 0; i < s_Objects.Count; i++) { var g = s_Objects[i]; if (g != null) { g.m_RegistryIndex = j; s_Objects[j++] = g; } }
                s_Objects.RemoveRange(j, s_Objects.Count - j); s_Holes = 0;
            }
        }
        internal static IEnumerable<GameObject> LiveGameObjects()
        {
            for (int i = 0; i < s_Objects.Count; i++) { var g = s_Objects[i]; if (!ReferenceEquals(g, null) && !g.m_Destroyed && !IsPrefab(g)) yield return g; }
        }
        internal static bool IsPrefab(GameObject g) => g.m_Transform.root.m_GameObject.m_IsPrefab;

        internal static GameObject FindGameObject(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            // A path must begin at a root object here, whether or not it has a leading slash, and
            // a leading slash before a plain name is simply dropped. In Unity only a leading slash
            // demands a root, so "Arm/Hand" matches an Arm at any depth, and "/Hand" matches only
            // a root named Hand.
            var path = name.TrimStart('/');
            int slash = path.IndexOf('/');
            if (slash >= 0)
            {
                var first = path.Substring(0, slash); var rest = path.Substring(slash + 1);
                foreach (var g in LiveGameObjects())
                    if (g.m_Transform.m_Parent == null && g.m_Name == first && g.activeInHierarchy)
                    { var t = g.m_Transform.Find(rest); if (t != null && t.m_GameObject.activeInHierarchy) return t.m_GameObject; }
                return null;
            }
            foreach (var g in LiveGameObjects()) if (g.m_Name == name && g.activeInHierarchy) return g;
            return null;
        }

        internal static Object FindObjectOfType(Type type, bool includeInactive)
        {
            foreach (var o in FindAll(type, includeInactive)) return o;
            return null;
        }
        internal static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object
        {
            var l = new List<T>(); foreach (var o in FindAll(typeof(T), includeInactive)) l.Add((T)o); return l.ToArray();
        }
        internal static IEnumerable<Object> FindAll(Type type, bool includeInactive)
        {
            if (typeof(ScriptableObject).IsAssignableFrom(type) || type == typeof(Object))
                foreach (var a in s_Assets.ToArray()) if (!a.m_Destroyed && type.IsInstanceOfType(a)) yield return a;
            if (type == typeof(GameObject) || type == typeof(Object))
            {
                foreach (var g in LiveGameObjects()) if (includeInactive || g.activeInHierarchy) yield return g;
                if (type == typeof(GameObject)) yield break;
            }
            if (!typeof(Component).IsAssignableFrom(type) && !type.IsInterface && type != typeof(Object)) yield break;
            foreach (var g in LiveGameObjects())
            {
                if (!includeInactive && !g.activeInHierarchy) continue;
                foreach (var c in g.m_Components.ToArray())
                    if (type.IsInstanceOfType(c)) yield return c;
            }
        }

        // ---- per-type lifecycle methods, found by reflection (private ones too), cached
        internal sealed class Life
        {
            public MethodInfo Awake, OnEnable, Start, Update, LateUpdate, FixedUpdate, OnDisable, OnDestroy;
            public int Order;
        }
        // execution order: the project's [ScriptExecution(index)], which its editor tooling turned into Unity's script order
        static int OrderOf(Type t)
        {
            foreach (var a in t.GetCustomAttributes(true))
            {
                // Only an attribute named ScriptExecutionAttribute sets the order here. Unity's
                // [DefaultExecutionOrder] is not read, so a type that carries only that attribute
                // runs at order 0, unlike in Unity.
                if (a.GetType().Name == "ScriptExecutionAttribute" && a.GetType().GetField("executionIndex")?.GetValue(a) is int i) return i;
            }
            return 0;
        }
        static readonly Dictionary<Type, Life> s_Life = new Dictionary<Type, Life>();
        internal static Life LifeOf(Type t)
        {
            if (s_Life.TryGetValue(t, out var l)) return l;
            l = new Life
            {
                Awake = FindMethod(t, "Awake", false), OnEnable = FindMethod(t, "OnEnable", false), Start = FindMethod(t, "Start", false),
                Update = FindMethod(t, "Update", false), LateUpdate = FindMethod(t, "LateUpdate", false), FixedUpdate = FindMethod(t, "FixedUpdate", false),
                OnDisable = FindMethod(t, "OnDisable", false), OnDestroy = FindMethod(t, "OnDestroy", false),
                Order = OrderOf(t),
            };
            s_Life[t] = l;
            return l;
        }
        internal static MethodInfo FindMethod(Type t, string name, bool oneArg)
        {
            for (var c = t; c != null && c != typeof(MonoBehaviour) && c != typeof(ScriptableObject) && c != typeof(Object); c = c.BaseType)
                foreach (var m in c.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length == (oneArg ? 1 : 0)) return m;
            return null;
        }
        internal static object Call(MethodInfo m, object target, object[] args = null)
        {
            if (m == null) return null;
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (Exception e) { Debug.LogException(e); }
            return null;
        }

        // ---- update lists
        sealed class BList
        {
            public readonly int slot; public readonly List<MonoBehaviour> items = new List<MonoBehaviour>(); public int holes;
            public BList(int slot) { this.slot = slot; }
            public void Add(MonoBehaviour b) { if (b.m_Slots[slot] >= 0) return; b.m_Slots[slot] = items.Count; items.Add(b); }
            public void Remove(MonoBehaviour b) { var i = b.m_Slots[slot]; if (i < 0) return; items[i] = null; b.m_Slots[slot] = -1; holes++; }
            public void Compact()
            {
                if (holes == 0) return;
                int j = 0;
                for (int i = 0; i < items.Count; i++) { var b = items[i]; if (b != null) { b.m_Slots[slot] = j; items[j++] = b; } }
                items.RemoveRange(j, items.Count - j); holes = 0;
            }
            public void Clear() { foreach (var b in items) if (b != null) b.m_Slots[slot] = -1; items.Clear(); holes = 0; }
        }
        // one list per execution order value, run in ascending order
        sealed class Phase
        {
            readonly int slot; readonly SortedList<int, BList> lists = new SortedList<int, BList>();
            public Phase(int slot) { this.slot = slot; }
            public void Add(MonoBehaviour b, int order) { if (!lists.TryGetValue(order, out var l)) lists[order] = l = new BList(slot); l.Add(b); }
            public void Remove(MonoBehaviour b, int order) { if (lists.TryGetValue(order, out var l)) l.Remove(b); }
            public void Run(Func<Life, MethodInfo> pick) { foreach (var l in new List<BList>(lists.Values)) Runtime.Run(l, pick); }
            public void Clear() { foreach (var l in lists.Values) l.Clear(); lists.Clear(); }
        }
        static readonly Phase s_Update = new Phase(0), s_Late = new Phase(1), s_Fixed = new Phase(2);
        static readonly List<MonoBehaviour> s_StartQueue = new List<MonoBehaviour>();

        static void Run(BList list, Func<Life, MethodInfo> pick)
        {
            int n = list.items.Count;
            for (int i = 0; i < n; i++)
            {
                var b = list.items[i];
                if (b == null || !b.m_On || !b.m_Started || b.m_Destroyed) continue;
                Call(pick(LifeOf(b.GetType())), b);
            }
            list.Compact();
        }

        // ---- activation
        static int s_Defer;
        static readonly List<GameObject> s_Deferred = new List<GameObject>();
        internal static void BeginDefer() => s_Defer++;
        internal static void EndDefer()
        {
            if (--s_Defer > 0) return;
            while (s_Deferred.Count > 0)
            {
                var l = s_Deferred.ToArray(); s_Deferred.Clear();
                // behaviours with an execution order wake first (negative) or last (positive), as Unity orders a scene's Awake
                var early = new List<MonoBehaviour>(); var late = new List<MonoBehaviour>();
                foreach (var g in l) if (!g.m_Destroyed) foreach (var mb in g.GetComponentsInChildren<MonoBehaviour>(true)) { var o = LifeOf(mb.GetType()).Order; if (o < 0) early.Add(mb); else if (o > 0) late.Add(mb); }
                early.Sort((a, c) => LifeOf(a.GetType()).Order.CompareTo(LifeOf(c.GetType()).Order));
                foreach (var mb in early) if (!mb.m_Destroyed) UpdateState(mb);
                foreach (var g in l) if (!g.m_Destroyed) RefreshRec(g, late.Count > 0 ? new HashSet<MonoBehaviour>(late) : null);
                late.Sort((a, c) => LifeOf(a.GetType()).Order.CompareTo(LifeOf(c.GetType()).Order));
                foreach (var mb in late) if (!mb.m_Destroyed) UpdateState(mb);
            }
        }

        internal static void Refresh(GameObject go)
        {
            if (s_Defer > 0) { s_Deferred.Add(go); return; }
            RefreshRec(go);
        }
        static void RefreshRec(GameObject go, HashSet<MonoBehaviour> skip = null)
        {
            foreach (var c in go.m_Components.ToArray())
                if (c is MonoBehaviour mb && !mb.m_Destroyed && ReferenceEquals(mb.m_GameObject, go) && (skip == null || !skip.Contains(mb))) UpdateState(mb);
            foreach (var t in go.m_Transform.m_Children.ToArray())
                if (!t.m_Destroyed) RefreshRec(t.m_GameObject, skip);
        }
        internal static void RefreshBehaviour(MonoBehaviour mb)
        {
            if (mb.m_GameObject == null || mb.m_Destroyed) return;
            if (s_Defer > 0) { s_Deferred.Add(mb.m_GameObject); return; }
            UpdateState(mb);
        }
        static void UpdateState(MonoBehaviour b)
        {
            var go = b.m_GameObject;
            bool active = go.activeInHierarchy;
            var life = LifeOf(b.GetType());
            if (active && !b.m_Awoken)
            {
                b.m_Awoken = true;
                Call(life.Awake, b);
                if (b.m_Destroyed) return;
                active = go.activeInHierarchy;
            }
            bool on = active && b.m_Enabled && !b.m_Destroyed;
            if (on && !b.m_On)
            {
                b.m_On = true;
                if (life.Update != null) s_Update.Add(b, life.Order);
                if (life.LateUpdate != null) s_Late.Add(b, life.Order);
                if (life.FixedUpdate != null) s_Fixed.Add(b, life.Order);
                if (!b.m_Started && !b.m_StartQueued) { b.m_StartQueued = true; s_StartQueue.Add(b); }
                Call(life.OnEnable, b);
            }
            else if (!on && b.m_On)
            {
                TurnOff(b, life);
                if (!active) Coroutines.StopAll(b);
            }
        }
        static void TurnOff(MonoBehaviour b, Life life)
        {
            b.m_On = false;
            s_Update.Remove(b, life.Order); s_Late.Remove(b, life.Order); s_Fixed.Remove(b, life.Order);
            Call(life.OnDisable, b);
        }

        internal static Component AddComponent(GameObject go, Type type)
        {
            if (type == null || go.m_Destroyed) return null;
            if (type.IsAbstract || !typeof(Component).IsAssignableFrom(type)) { Debug.LogError("AddComponent: cannot add " + type); return null; }
            if (typeof(Transform).IsAssignableFrom(type))
            {
                if (type.IsInstanceOfType(go.m_Transform)) return null;
                return ReplaceTransform(go, (Transform)Activator.CreateInstance(type, true));
            }
            if (type.IsDefined(typeof(DisallowMultipleComponent), true) && go.GetComponent(type) != null) return null;
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var rt in new[] { r.m_Type0, r.m_Type1, r.m_Type2 })
                    if (rt != null && go.GetComponent(rt) == null && !rt.IsAbstract) AddComponent(go, rt);
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(go, c);
            if (c is MonoBehaviour mb) RefreshBehaviour(mb);
            return c;
        }
        internal static void Attach(GameObject go, Component c) { c.m_GameObject = go; go.m_Components.Add(c); }
        static Transform ReplaceTransform(GameObject go, Transform nt)
        {
            var old = go.m_Transform;
            nt.m_GameObject = go; nt.CopyFrom(old); nt.m_Parent = old.m_Parent;
            if (old.m_Parent != null) old.m_Parent.m_Children[old.m_Parent.m_Children.IndexOf(old)] = nt;
            foreach (var c in old.m_Children) { c.m_Parent = nt; nt.m_Children.Add(c); }
            go.m_Components[go.m_Components.IndexOf(old)] = nt;
            go.m_Transform = nt;
            old.m_Destroyed = true;
            return nt;
        }

        // ---- ScriptableObjects
        internal static void AssetCreated(ScriptableObject so)
        {
            s_Assets.Add(so);
            var t = so.GetType();
            Call(FindMethod(t, "Awake", false), so);
            if (!so.m_Destroyed) Call(FindMethod(t, "OnEnable", false), so);
        }

        // ---- destroy
        sealed class Doomed { public Object obj; public float time; }
        static readonly List<Doomed> s_DestroyQueue = new List<Doomed>();
        internal static void QueueDestroy(Object o, float t)
        {
            if (ReferenceEquals(o, null) || o.m_Destroyed) return;
            s_DestroyQueue.Add(new Doomed { obj = o, time = Time.time + t });
        }
        static void RunDestroyQueue()
        {
            if (s_DestroyQueue.Count == 0) return;
            var due = new List<Doomed>();
            foreach (var d in s_DestroyQueue) if (Time.time >= d.time || d.obj.m_Destroyed) due.Add(d);
            foreach (var d in due) s_DestroyQueue.Remove(d);
            foreach (var d in due) DestroyNow(d.obj);
        }
        internal static void DestroyNow(Object o)
        {
            if (ReferenceEquals(o, null) || o.m_Destroyed) return;
            switch (o)
            {
                case GameObject go:
                    Teardown(go);
                    if (go.m_Transform.m_Parent != null) go.m_Transform.m_Parent.m_Children.Remove(go.m_Transform);
                    go.m_Transform.m_Parent = null;
                    Bury(go);
                    break;
                case Transform t:
                    Debug.LogWarning("Destroying the transform component is not allowed; destroy the GameObject instead.");
                    break;
                case Component c:
                    if (c is MonoBehaviour mb) EndBehaviour(mb);
                    c.m_GameObject?.m_Components.Remove(c);
                    c.m_Destroyed = true;
                    break;
                case ScriptableObject so:
                    Call(FindMethod(so.GetType(), "OnDisable", false), so);
                    Call(FindMethod(so.GetType(), "OnDestroy", false), so);
                    so.m_Destroyed = true;
                    s_Assets.Remove(so);
                    break;
                default:
                    o.m_Destroyed = true;
                    break;
            }
        }
        static void EndBehaviour(MonoBehaviour mb)
        {
            var life = LifeOf(mb.GetType());
            if (mb.m_On) TurnOff(mb, life);
            Coroutines.StopAll(mb);
            if (mb.m_Awoken && !mb.m_Destroyed) { mb.m_Destroyed = true; Call(life.OnDestroy, mb); }
            mb.m_Destroyed = true;
        }
        static void Teardown(GameObject go)
        {
            foreach (var c in go.m_Components.ToArray()) if (c is MonoBehaviour mb && !mb.m_Destroyed) EndBehaviour(mb);
            foreach (var t in go.m_Transform.m_Children.ToArray()) Teardown(t.m_GameObject);
        }
        static void Bury(GameObject go)
        {
            foreach (var t in go.m_Transform.m_Children.ToArray()) Bury(t.m_GameObject);
            foreach (var c in go.m_Components) c.m_Destroyed = true;
            go.m_Destroyed = true;
            Unregister(go);
        }

        // ---- the frame
        internal static event Action FrameHook;
        static bool s_InFrame;
        internal static void Step(float dt)
        {
            if (s_InFrame) throw new InvalidOperationException("Host.Step called from inside a frame");
            s_InFrame = true;
            try
            {
                Time.frameCount++;
                Time.unscaledDeltaTime = dt;
                Time.unscaledTime += dt;
                // This advances by the stepped dt, not by wall-clock time as Unity's
                // realtimeSinceStartup does.
                Time.realtimeSinceStartup += dt;
                Time.deltaTime = Math.Min(dt, Time.maximumDeltaTime) * Time.timeScale;
                Time.time += Time.deltaTime;

                RunStarts();
                if (Time.fixedDeltaTime > 0)
                    while (Time.fixedTime + Time.fixedDeltaTime <= Time.time)
                    {
                        Time.fixedTime += Time.fixedDeltaTime;
                        var d = Time.deltaTime; Time.deltaTime = Time.fixedDeltaTime; Time.inFixedTimeStep = true;
                        s_Fixed.Run(l => l.FixedUpdate);
                        Coroutines.Pump(Coroutines.Phase.Fixed);
                        Time.deltaTime = d; Time.inFixedTimeStep = false;
                    }
                s_Update.Run(l => l.Update);
                try { FrameHook?.Invoke(); } catch (Exception e) { Debug.LogException(e); }
                Coroutines.Pump(Coroutines.Phase.Update);
                s_Late.Run(l => l.LateUpdate);
                Scenes.Pump();
                Coroutines.Pump(Coroutines.Phase.EndOfFrame);
                RunDestroyQueue();
            }
            finally { s_InFrame = false; }
        }
        static void RunStarts()
        {
            while (s_StartQueue.Count > 0)
            {
                var l = s_StartQueue.ToArray(); s_StartQueue.Clear();
                var sorted = new List<MonoBehaviour>(l);
                if (sorted.Exists(x => LifeOf(x.GetType()).Order != 0))
                {
                    var idx = new Dictionary<MonoBehaviour, int>(); for (int i = 0; i < l.Length; i++) idx[l[i]] = i;
                    sorted.Sort((a, c) => { int d = LifeOf(a.GetType()).Order.CompareTo(LifeOf(c.GetType()).Order); return d != 0 ? d : idx[a].CompareTo(idx[c]); });
                }
                foreach (var b in sorted)
                {
                    b.m_StartQueued = false;
                    if (b.m_Destroyed || b.m_Started) continue;
                    if (!b.m_On) continue; // re-queued when enabled
                    b.m_Started = true;
                    var r = Call(LifeOf(b.GetType()).Start, b);
                    if (r is System.Collections.IEnumerator ie && !b.m_Destroyed) b.StartCoroutine(ie);
                }
            }
        }

        internal static void Reset()
        {
            foreach (var g in s_Objects) if (g != null) { foreach (var c in g.m_Components) c.m_Destroyed = true; g.m_Destroyed = true; g.m_RegistryIndex = -1; }
            foreach (var a in s_Assets) a.m_Destroyed = true;
            s_Objects.Clear(); s_Holes = 0; s_Assets.Clear();
            s_Update.Clear(); s_Late.Clear(); s_Fixed.Clear(); s_StartQueue.Clear();
            s_Deferred.Clear(); s_Defer = 0; s_DestroyQueue.Clear();
            s_InFrame = false;
        }
    }
}
