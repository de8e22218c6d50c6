// Stand-in for Unity's UnityEngine.SceneManagement (not the engine): Scene, SceneManager, LoadSceneMode; scenes are built by builders the host registers (UnityEngine.StandIn.Host.RegisterScene).
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.StandIn;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene : IEquatable<Scene>
    {
        internal readonly Scenes.SceneData m_Data;
        internal Scene(Scenes.SceneData d) { m_Data = d; }
        public int handle => m_Data?.handle ?? 0;
        public string name => m_Data?.name;
        public bool isLoaded => m_Data != null && m_Data.isLoaded;
        public GameObject[] GetRootGameObjects() => Scenes.Roots(m_Data).ToArray();
        public static bool operator ==(Scene a, Scene b) => ReferenceEquals(a.m_Data, b.m_Data);
        public static bool operator !=(Scene a, Scene b) => !(a == b);
        public bool Equals(Scene o) => this == o;
        public override bool Equals(object o) => o is Scene s && this == s;
        public override int GetHashCode() => handle;
        public override string ToString() => name;
    }

    public static class SceneManager
    {
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static event UnityAction<Scene> sceneUnloaded;
        public static event UnityAction<Scene, Scene> activeSceneChanged;
        internal static void RaiseLoaded(Scene s, LoadSceneMode m) { try { sceneLoaded?.Invoke(s, m); } catch (Exception e) { Debug.LogException(e); } }
        internal static void RaiseUnloaded(Scene s) { try { sceneUnloaded?.Invoke(s); } catch (Exception e) { Debug.LogException(e); } }
        internal static void RaiseActiveChanged(Scene a, Scene b) { try { activeSceneChanged?.Invoke(a, b); } catch (Exception e) { Debug.LogException(e); } }
        internal static void ResetEvents() { sceneLoaded = null; sceneUnloaded = null; activeSceneChanged = null; }

        public static int sceneCount => Scenes.s_Loaded.Count;
        public static Scene GetActiveScene() => new Scene(Scenes.Active);
        public static bool SetActiveScene(Scene scene) => Scenes.SetActive(scene.m_Data);
        public static Scene GetSceneAt(int index) => new Scene(Scenes.s_Loaded[index]);
        public static Scene GetSceneByName(string name) => new Scene(Scenes.ByName(name));

        public static void LoadScene(string sceneName) => Scenes.Load(sceneName, LoadSceneMode.Single, true);
        public static void LoadScene(string sceneName, LoadSceneMode mode) => Scenes.Load(sceneName, mode, true);
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) => Scenes.Load(sceneName, mode, false);
        public static AsyncOperation UnloadSceneAsync(string sceneName) => Scenes.Unload(Scenes.ByName(sceneName));
        public static AsyncOperation UnloadSceneAsync(Scene scene) => Scenes.Unload(scene.m_Data);

        public static void MoveGameObjectToScene(GameObject go, Scene scene)
        {
            // A null object, an unloaded scene or an object with a parent is ignored here without
            // any message, while Unity rejects each of these with an error.
            if (go == null || !scene.isLoaded || go.transform.parent != null) return;
            go.m_Scene = scene.m_Data;
        }
    }
}
