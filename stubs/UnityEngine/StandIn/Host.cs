// Stand-in for Unity's player host (not the engine): the API the host program and the tests call to play the engine's part (step frames, register scenes and resources, set input).
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine.StandIn
{
    public static class Host
    {
        static readonly List<Exception> s_Thrown = new List<Exception>();

        /// <summary>Every exception handed to Debug.LogException, kept whatever the logging: what the game's callbacks threw,
        /// which the stand-in catches as Unity does (messages, coroutines, events, scene and tween callbacks), and what the
        /// game's own code catches and logs (a timeline's throwing step); cleared by Reset.</summary>
        public static IReadOnlyList<Exception> Thrown => s_Thrown;

        internal static void Record(Exception e) => s_Thrown.Add(e);

        /// <summary>Steps one frame: Time advances; pending Starts; FixedUpdate; Update; Frame; coroutines; LateUpdate; scene loads; end-of-frame coroutines; destroy queue.</summary>
        public static void Step(float deltaTime = 1f / 60f) => Runtime.Step(deltaTime);

        /// <summary>Raised once a frame right after Update (tween engines hook here).</summary>
        public static event Action Frame { add => Runtime.FrameHook += value; remove => Runtime.FrameHook -= value; }

        /// <summary>SceneManager calls the builder when the scene of that name loads; objects created during it belong to that scene and wake (Awake/OnEnable) after it returns.</summary>
        public static void RegisterScene(string name, Action builder)
        {
            Scenes.s_Builders[name] = builder;
            if (!Scenes.s_BuildOrder.Contains(name)) Scenes.s_BuildOrder.Add(name);
        }

        /// <summary>Makes an inactive template root (like a prefab asset): never awakes, never found, not in any scene; Instantiate gives live clones.</summary>
        public static GameObject Prefab(string name, params Type[] components)
        {
            var go = new GameObject(name);
            go.m_IsPrefab = true;
            foreach (var t in components) go.AddComponent(t);
            return go;
        }

        /// <summary>Makes a data asset as if loaded from disk: its fields are filled first, then Awake and OnEnable run (CreateInstance runs them at once).</summary>
        public static T Asset<T>(string name, Action<T> fill = null) where T : ScriptableObject
        {
            var so = (T)Activator.CreateInstance(typeof(T), true);
            so.name = name;
            fill?.Invoke(so);
            Runtime.AssetCreated(so);
            return so;
        }

        /// <summary>Resources.Load/LoadAll answer what is registered here (path without extension; LoadAll by folder prefix).</summary>
        public static void RegisterResource(string path, Object asset) => Resources.Register(path, asset);

        /// <summary>Names a layer as the project's layer settings do (LayerMask.NameToLayer, LayerToName and GetMask answer it); kept across Reset.</summary>
        public static void NameLayer(int layer, string name) => LayerMask.SetName(layer, name);

        public static void SetKey(KeyCode key, bool down) => Input.SetKey(key, down);
        public static void SetMouseButton(int button, bool down) => Input.SetKey(KeyCode.Mouse0 + button, down);
        /// <summary>Moves the pointer (it rests mid-screen until moved); "Mouse X"/"Mouse Y" answer the move in the next frame.</summary>
        public static void SetMousePosition(Vector3 position) => Input.SetMousePosition(position);
        /// <summary>Turns the wheel by that many notches (y: up is positive) in the next frame only, as Unity's per-frame scroll delta.</summary>
        public static void SetMouseScrollDelta(Vector2 delta) => Input.SetScroll(delta);

        /// <summary>Base URL (scheme://host:port) that replaces the one in every UnityWebRequest; null: the environment setting UNITY_WEBREQUEST_BASEURL; neither: requests fail as network errors.</summary>
        public static string WebBaseUrl { get => Networking.UnityWebRequest.redirectBaseUrl; set => Networking.UnityWebRequest.redirectBaseUrl = value; }

        /// <summary>True once Application.Quit was called.</summary>
        public static bool QuitRequested => Application.s_QuitRequested;

        /// <summary>Ends the player as Unity quits (each scene's objects destroyed, the latest loaded first), then forgets all
        /// objects, scenes, registrations, input and clocks (for tests); persistentDataPath and PlayerPrefs are read again from UNITY_PERSISTENT_DATA_PATH.</summary>
        public static void Reset()
        {
            Scenes.DestroyAll();
            Runtime.Reset();
            Coroutines.Reset();
            Scenes.Reset();
            SceneManager.ResetEvents();
            Resources.Reset();
            Input.Reset();
            Shader.ResetGlobals();
            Time.Reset();
            Application.s_QuitRequested = false;
            Application.ResetPaths();
            PlayerPrefs.Reload();
            s_Thrown.Clear();
        }
    }
}
