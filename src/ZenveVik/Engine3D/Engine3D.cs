/*
 * Maps layer enums to Unity layer names and turns those names into layer indices and bitmasks for
 * physics queries. When Initialize runs, EngineConfig caches each enum value's name; Engine3D
 * calls Initialize in Awake. During play the lookups read that cache, while outside play they fall
 * back to ToString. Engine3DLayer passes the names to LayerMask.NameToLayer, so each enum name
 * must match a layer defined in the project. Engine3D also holds scene references and exposes the
 * two cameras of its CameraContainer, and Floor keeps its collider.
 */
using ZenveVik;
using ZenveVik.Engine3D;
using System.Collections.Generic;
using UnityEngine;

namespace ZenveVik.Engine3D
{
    public static class EngineConfig
    {
        public enum UNITY_LAYERS
        {
            UI = 0,
            GameBG = 1,
            GameObj = 2,
            Obstacle1 = 3,
            Obstacle2 = 4,
            Obstacle3 = 5,
            Obstacle4 = 6,
            HUD = 7,
        }

        public enum ENVIRONMENT
        {
            NONE = 0,
            Ground = 1,
            NotWalkable = 2,
            Hole = 3,
            Obstacle1 = 4,
            Obstacle2 = 5,
            Obstacle3 = 6,
            Obstacle4 = 7,
            Fade = 8,
            CameraWall = 9,
            Hill = 10,
        }


        public static ENVIRONMENT groundLayer = ENVIRONMENT.Ground;
        #region data

        /// <summary>
        /// Keyed by the enum's integer value. Add throws on a repeated key, so the Clear calls let
        /// Initialize run again without that error.
        /// </summary>
        private static Dictionary<int, string> cachedUnityLayer = new Dictionary<int, string>();
        private static Dictionary<int, string> cachedEnvironment = new Dictionary<int, string>();

        public static void Initialize()
        {
            cachedUnityLayer.Clear();
            cachedEnvironment.Clear();

            foreach (UNITY_LAYERS value in System.Enum.GetValues(typeof(UNITY_LAYERS)))
            {
                cachedUnityLayer.Add((int)value, value.ToString());
            }

            foreach (ENVIRONMENT value in System.Enum.GetValues(typeof(ENVIRONMENT)))
            {
                cachedEnvironment.Add((int)value, value.ToString());
            }
        }

        public static string GetUnityLayer(UNITY_LAYERS layer)
        {
            // In play mode the cache must already be filled, so a lookup before Initialize has run
            // throws KeyNotFoundException.
            if (Application.isPlaying)
            {
                return cachedUnityLayer[(int)layer];
            }
            return layer.ToString();
        }

        public static string GetEnvironment(ENVIRONMENT environment)
        {
            if (Application.isPlaying)
            {
                return cachedEnvironment[(int)environment];
            }
            return environment.ToString();
        }

        #endregion
    }

    public class Engine3D : MonoBehaviour
    {
        public Light mainLight;
        public CameraContainer containerCamera;
        public GameObject dynamicObjects;

        public Camera MainCamera
        {
            get
            {
                return containerCamera.mainCamera;
            }
        }

        public Camera LineCamera
        {
            get
            {
                return containerCamera.lineCamera;
            }
        }

        /// <summary>
        /// Fills the EngineConfig caches that all layer lookups read during play.
        /// </summary>
        void Awake()
        {
            EngineConfig.Initialize();
        }
    }


    public static class Engine3DLayer
    {
        public static int GetLayerIndex(EngineConfig.ENVIRONMENT layer)
        {
            // NameToLayer returns -1 when no layer has this name.
            return LayerMask.NameToLayer(EngineConfig.GetEnvironment(layer));
        }

        public static int GetLayerIndex(EngineConfig.UNITY_LAYERS layer)
        {
            return LayerMask.NameToLayer(EngineConfig.GetUnityLayer(layer));
        }

        public static int GetLayerMask(EngineConfig.ENVIRONMENT layer)
        {
            return 1 << GetLayerIndex(layer);
        }

        public static int GetLayerMask(EngineConfig.UNITY_LAYERS layer)
        {
            return 1 << GetLayerIndex(layer);
        }

        /// <summary>
        /// ORs in one bit per layer. Every single-layer mask is a nonzero shift, so mask is 0 only
        /// when no layers are passed, and then -5 is returned instead.
        /// </summary>
        public static int GetLayersMask(params EngineConfig.UNITY_LAYERS[] layers)
        {
            int mask = 0;
            for (int i = 0; i < layers.GetLength(0); i++)
            {
                mask |= GetLayerMask(layers[i]);
            }
            if (mask == 0) return -5;
            return mask;
        }

        /// <summary>
        /// Works the same as the UNITY_LAYERS overload, including the -5 result for an empty list.
        /// </summary>
        public static int GetLayersMask(params EngineConfig.ENVIRONMENT[] obstacles)
        {
            int mask = 0;
            for (int i = 0; i < obstacles.GetLength(0); i++)
            {
                mask |= GetLayerMask(obstacles[i]);
            }
            if (mask == 0) return -5;
            return mask;
        }

        /// <summary>
        /// Relies on the obstacle members being ordered 1 to 4, so Obstacle2 gives the mask of
        /// obstacles 2, 3 and 4. Any non-obstacle value gives 0, an empty mask.
        /// </summary>
        public static int GetLayersMaskSuperiorOrEqual(EngineConfig.ENVIRONMENT obstacle)
        {
            switch (obstacle)
            {
                case EngineConfig.ENVIRONMENT.Obstacle1:
                    return GetLayersMask(EngineConfig.ENVIRONMENT.Obstacle1, EngineConfig.ENVIRONMENT.Obstacle2, EngineConfig.ENVIRONMENT.Obstacle3, EngineConfig.ENVIRONMENT.Obstacle4);
                case EngineConfig.ENVIRONMENT.Obstacle2:
                    return GetLayersMask(EngineConfig.ENVIRONMENT.Obstacle2, EngineConfig.ENVIRONMENT.Obstacle3, EngineConfig.ENVIRONMENT.Obstacle4);
                case EngineConfig.ENVIRONMENT.Obstacle3:
                    return GetLayersMask(EngineConfig.ENVIRONMENT.Obstacle3, EngineConfig.ENVIRONMENT.Obstacle4);
                case EngineConfig.ENVIRONMENT.Obstacle4:
                    return GetLayersMask(EngineConfig.ENVIRONMENT.Obstacle4);
            }
            return 0;
        }

        /// <summary>
        /// Compares a raw layer index, such as gameObject.layer, with the four obstacle layers,
        /// resolving each layer name again on every call.
        /// </summary>
        public static bool LayerIsObstacle(int layerId)
        {
            if (GetLayerIndex(EngineConfig.ENVIRONMENT.Obstacle1) == layerId) return true;
            if (GetLayerIndex(EngineConfig.ENVIRONMENT.Obstacle2) == layerId) return true;
            if (GetLayerIndex(EngineConfig.ENVIRONMENT.Obstacle3) == layerId) return true;
            if (GetLayerIndex(EngineConfig.ENVIRONMENT.Obstacle4) == layerId) return true;
            return false;
        }
    }

    /// <summary>
    /// RequireComponent keeps a Collider on this object, so GetComponent in Awake finds one.
    /// </summary>
    [RequireComponent(typeof(Collider))]
    public class Floor : MonoBehaviour
    {
        [HideInInspector]
        public Collider floorCollider;

        void Awake()
        {
            floorCollider = GetComponent<Collider>();
        }
    }
}
