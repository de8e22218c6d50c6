/*
 * Indexes the INodeRenderer3D components under this object by type and finds child transforms
 * whose names start with POINT_. Awake builds the index. Start then calls Initialize on each
 * renderer and caches the points. Afterwards, callers fetch renderers with Gets or Get and
 * attachment transforms with GetPoint or GetPoints. Point lookups fill the cache on demand, and
 * the pointsCached flag decides whether that scan runs at all.
 */
using Sirenix.OdinInspector;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace ZenveVik.Engine3D
{
    public class NodeRenderer3D : MonoBehaviour
    {

        /// <summary>
        /// Each renderer is listed under its concrete type and under each of the three indexed
        /// interfaces it implements, so one object can appear in several lists.
        /// </summary>
        private Dictionary<Type, List<object>> genericRenderers = new Dictionary<Type, List<object>>();
        private Dictionary<string, Transform> points = new Dictionary<string, Transform>();
        /// <summary>
        /// Keys are the text from after POINT up to and including the second underscore, for
        /// example _HAND_.
        /// </summary>
        private Dictionary<string, List<Transform>> pointCategories = new Dictionary<string, List<Transform>>();
        private bool pointsCached = false;

        public Transform centerTransform;
        public bool simpleRagdoll;

        void Awake()
        {
            RefreshData();
        }

        void Start()
        {
            Initialize();
        }

        public void RefreshData(bool initialize = false)
        {
            genericRenderers.Clear();
            // Passing true includes inactive children.
            INodeRenderer3D[] renderers = GetComponentsInChildren<INodeRenderer3D>(true);
            foreach (INodeRenderer3D renderer in renderers)
            {
                AddType(renderer.GetType(), renderer);
                AddType(typeof(INodeRenderer3D), renderer);
                if (renderer is INodeRenderer3DGraphic)
                {
                    AddType(typeof(INodeRenderer3DGraphic), renderer);
                }
                if (renderer is INodeRenderer3DAnimable)
                {
                    AddType(typeof(INodeRenderer3DAnimable), renderer);
                }
            }

            if (initialize)
            {
                Initialize();
            }
        }

        private void Initialize()
        {
            List<INodeRenderer3D> renderers = Gets<INodeRenderer3D>();
            foreach (INodeRenderer3D renderer in renderers)
            {
                renderer.Initialize(this);
            }
            CachePoints();
        }

        #region Points

        public void RefreshPoints()
        {
            pointsCached = false;
            points.Clear();
            CachePoints();
        }

        /// <summary>
        /// Marks the points as cached without scanning. If this runs before the first scan, the
        /// cache stays empty until RefreshPoints: GetPoint returns this transform and GetPoints
        /// yields nothing.
        /// </summary>
        public void DoNotCachePoint()
        {
            pointsCached = true;
        }

        private void CachePoints()
        {
            if (pointsCached) return;

            points.Clear();
            pointCategories.Clear();

            Transform[] transform = GetComponentsInChildren<Transform>(true);
            foreach (Transform point in transform)
            {
                if (!point.gameObject.name.StartsWith("POINT_"))
                {
                    continue;
                }
                // When names repeat, the first transform found keeps the name, but every duplicate
                // still joins its category.
                if (!points.ContainsKey(point.gameObject.name))
                {
                    points.Add(point.gameObject.name, point);
                }

                // For example, POINT_HAND_L becomes _HAND_L. Its second underscore is at index 5,
                // so the category is _HAND_. POINT_HEAD has no second underscore and gets no
                // category.
                string category = point.gameObject.name;
                category = category.Replace("POINT", string.Empty);
                int index = category.IndexOf('_', category.IndexOf('_') + 1);
                if (index < 0) continue;
                category = category.Substring(0, index + 1);

                if (!pointCategories.ContainsKey(category))
                {
                    pointCategories.Add(category, new List<Transform>());
                }
                pointCategories[category].Add(point);
            }

            pointsCached = true;
        }

        #endregion

        #region Gets

        private void AddType(Type type, object obj)
        {
            if (!genericRenderers.ContainsKey(type))
            {
                genericRenderers.Add(type, new List<object>());
            }
            genericRenderers[type].Add(obj);
        }

        /// <summary>
        /// Looks up typeof(T) exactly, so only a concrete renderer type or one of the three indexed
        /// interfaces matches. A base class gives an empty list. The result is never null.
        /// </summary>
        public List<T> Gets<T>()
        {
            List<T> returnValues = new List<T>();

            List<object> objectList;
            if (genericRenderers.TryGetValue(typeof(T), out objectList))
            {
                returnValues = objectList.Cast<T>().ToList();
            }
            return returnValues;
        }

        /// <summary>
        /// Scans keys that are T itself or a base type or interface of T, and returns the first
        /// object that casts to T, skipping failed casts. Which match comes first follows
        /// dictionary order. Returns default when nothing casts.
        /// </summary>
        public T Get<T>()
        {
            foreach (var kvp in genericRenderers)
            {
                if (kvp.Key.IsAssignableFrom(typeof(T)))
                {
                    foreach (object obj in kvp.Value)
                    {
                        try
                        {
                            return (T)obj;
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
            }
            return default(T);
        }

        public Transform GetPoint(string name)
        {
            CachePoints();

            Transform point;
            points.TryGetValue(name, out point);
            // A missing name falls back to this object's own transform, so the result is never
            // null.
            if (point == null) point = transform;
            return point;
        }

        public IEnumerable<Transform> GetPoints(string containName)
        {
            CachePoints();

            List<Transform> points;
            // containName must be a full category key such as _HAND_, not any part of a name.
            pointCategories.TryGetValue(containName, out points);
            if (points == null) yield break;
            foreach (Transform point in points)
            {
                yield return point;
            }
        }

        public void LogPoints()
        {
            foreach (var kvp in points)
            {
                Debug.Log("Point name: " + kvp.Key + " transform: " + kvp.Value);
            }
        }

        #endregion

        #region ragdoll
        public bool HasRagdoll()
        {
            List<NodeRenderer3DModel> renderers = Gets<NodeRenderer3DModel>();
            if (renderers == null)
            {
                return false;
            }
            foreach (NodeRenderer3DModel renderer in renderers)
            {
                // Unity's == treats destroyed components as null, so renderers destroyed after
                // indexing are skipped.
                if (renderer == null)
                {
                    continue;
                }
                if (renderer.HasRagdoll()) return true;
            }
            return false;
        }
        #endregion

        #region designOptions

        [Button]
        public void SetupCenterTransform()
        {
            if (centerTransform == null)
            {
                Transform[] transforms = GetComponentsInChildren<Transform>();
                // First throws if no active child is named B_Root, because inactive children are
                // not searched here.
                centerTransform = transforms.First(t => t.name == "B_Root");
            }
        }



        #endregion

    }
}
