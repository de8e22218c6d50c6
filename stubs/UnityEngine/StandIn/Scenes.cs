// Stand-in for Unity's scene loading (not the engine): loaded scenes, their objects, load/unload operations completed over frames, builders registered by the host.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine.StandIn
{
    internal static class Scenes
    {
        internal sealed class SceneData
        {
            public string name; public int handle; public int buildIndex = -1; public bool isLoaded; public bool isDontDestroy;
        }

        static int s_NextHandle;
        internal static readonly List<SceneData> s_Loaded = new List<SceneData>();
        internal static readonly Dictionary<string, Action> s_Builders = new Dictionary<string, Action>();
        internal static readonly List<string> s_BuildOrder = new List<string>();
        static SceneData s_Active, s_Building, s_DontDestroy;

        sealed class Op { public AsyncOperation op; public string name; public SceneData unload; public LoadSceneMode mode; public int frame; public bool sync; }
        static readonly List<Op> s_Queue = new List<Op>();

        static SceneData NewScene(string name)
        {
            var sd = new SceneData { name = name, handle = ++s_NextHandle, buildIndex = s_BuildOrder.IndexOf(name), isLoaded = true };
            s_Loaded.Add(sd);
            return sd;
        }
        internal static SceneData Active
        {
            get
            {
                if (s_Active == null || !s_Active.isLoaded) s_Active = s_Loaded.Find(s => !s.isDontDestroy) ?? NewScene("Untitled");
                return s_Active;
            }
        }
        internal static SceneData SceneForNewObject() => s_Building ?? Active;
        internal static bool SetActive(SceneData sd)
        {
            if (sd == null || !sd.isLoaded || sd.isDontDestroy) return false;
            var old = s_Active; s_Active = sd;
            if (old != sd) SceneManager.RaiseActiveChanged(new Scene(old), new Scene(sd));
            return true;
        }
        internal static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.m_GameObject;
            if (go == null) return;
            if (go.m_Transform.m_Parent != null) { Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects."); return; }
            if (s_DontDestroy == null) { s_DontDestroy = new SceneData { name = "DontDestroyOnLoad", handle = -1, isLoaded = true, isDontDestroy = true }; }
            go.m_Scene = s_DontDestroy;
        }
        internal static List<GameObject> Roots(SceneData sd)
        {
            var l = new List<GameObject>();
            if (sd == null) return l;
            foreach (var g in Runtime.LiveGameObjects()) if (g.m_Transform.m_Parent == null && g.m_Scene == sd) l.Add(g);
            return l;
        }
        internal static SceneData ByName(string name)
        {
            foreach (var s in s_Loaded) if (s.name == name || s.name == System.IO.Path.GetFileNameWithoutExtension(name ?? "")) return s;
            return null;
        }

        internal static AsyncOperation Load(string name, LoadSceneMode mode, bool sync)
        {
            var op = new AsyncOperation();
            if (name == null) { Debug.LogError("Scene name is null"); return null; }
            s_Queue.Add(new Op { op = op, name = name, mode = mode, frame = Time.frameCount, sync = sync });
            return op;
        }
        /// <summary>
        /// Unloading the only loaded scene is queued like any other unload here. Unity refuses to
        /// unload the last loaded scene and returns null.
        /// </summary>
        internal static AsyncOperation Unload(SceneData sd)
        {
            if (sd == null || !sd.isLoaded) { Debug.LogError("Scene to unload is invalid"); return null; }
            var op = new AsyncOperation();
            s_Queue.Add(new Op { op = op, unload = sd, frame = Time.frameCount });
            return op;
        }

        // called once a frame, after LateUpdate: completes queued operations in order
        internal static void Pump()
        {
            while (s_Queue.Count > 0)
            {
                var o = s_Queue[0];
                if (!o.sync && o.frame >= Time.frameCount) return;
                if (o.unload == null && !o.sync && !o.op.allowSceneActivation) return;
                s_Queue.RemoveAt(0);
                if (o.unload != null) DoUnload(o.unload);
                else DoLoad(o.name, o.mode);
                o.op.m_Done = true;
            }
        }

        static void DoUnload(SceneData sd)
        {
            if (!sd.isLoaded) return;
            foreach (var g in Roots(sd)) Runtime.DestroyNow(g);
            sd.isLoaded = false;
            s_Loaded.Remove(sd);
            if (s_Active == sd) s_Active = null;
            SceneManager.RaiseUnloaded(new Scene(sd));
        }

        static void DoLoad(string name, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
                foreach (var s in s_Loaded.ToArray()) DoUnload(s);
            var key = System.IO.Path.GetFileNameWithoutExtension(name);
            var sd = NewScene(key);
            // A scene with no registered builder still loads here, as an empty scene with only a
            // warning. Unity instead logs an error for a scene missing from the build settings and
            // returns null without loading anything.
            if (!s_Builders.TryGetValue(key, out var builder))
                Debug.LogWarning("Scene '" + key + "' has no builder registered with the host; it loads empty.");
            var prev = s_Building;
            s_Building = sd;
            Runtime.BeginDefer();
            try { builder?.Invoke(); }
            catch (Exception e) { Debug.LogException(e); }
            finally
            {
                s_Building = prev;
                if (mode == LoadSceneMode.Single || s_Active == null) SetActive(sd);
                Runtime.EndDefer();
            }
            if (mode == LoadSceneMode.Single) Time.levelLoadTime = Time.time;
            SceneManager.RaiseLoaded(new Scene(sd), mode);
        }

        /// <summary>The end of the player as Unity quits: each loaded scene's objects destroyed (OnDisable, OnDestroy), the
        /// latest loaded first, the DontDestroyOnLoad objects last; no load or unload event is raised.</summary>
        internal static void DestroyAll()
        {
            var scenes = new List<SceneData>(s_Loaded);
            scenes.Reverse();
            if (s_DontDestroy != null) scenes.Add(s_DontDestroy);
            foreach (var sd in scenes)
                foreach (var g in Roots(sd)) Runtime.DestroyNow(g);
        }

        internal static void Reset()
        {
            s_Loaded.Clear(); s_Builders.Clear(); s_BuildOrder.Clear(); s_Queue.Clear();
            s_Active = s_Building = s_DontDestroy = null;
        }
    }
}
