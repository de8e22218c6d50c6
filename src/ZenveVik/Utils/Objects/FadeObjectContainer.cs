/*
 * Groups the FadeObjects below a GameObject so they fade together, and records neighbouring
 * containers. Awake initializes every child FadeObject, after which Show and Hide pass the
 * duration on to each one. SearchAttachedFadeObjects runs from an inspector button and walks
 * sideways both ways from the centre of this container's Fade-layer collider. At each point it
 * first looks for a container whose Fade collider encloses the point, otherwise it raycasts up to
 * searchLength, and it repeats from each container found. The attachedObjects list is serialized,
 * so a search done in the editor persists into play mode.
 */
using System.Collections.Generic;
using ZenveVik.Engine3D;
using Sirenix.OdinInspector;
using UnityEngine;

namespace ZenveVik.Utils.Objects
{
    public class FadeObjectContainer : MonoBehaviour
    {
        /// <summary>
        /// An alone container never collects neighbours, and the raycast phase never picks it as
        /// one.
        /// </summary>
        [SerializeField] private bool aloneObject = false;
        [SerializeField, HideInInspector] private List<FadeObjectContainer> attachedObjects = new List<FadeObjectContainer>();
        
        /// <summary>
        /// Stops a search from this container entirely. It also ends a chain once this container
        /// has been added to another container's list.
        /// </summary>
        [SerializeField] private bool blockAttachedSearch = false;
        [SerializeField] private float searchLength = 3;

        #region SERVICES

        private FadeObject[] fadeObjects;

        #endregion

        #region HIT ALLOC

        /// <summary>
        /// Reused hit buffer. RaycastNonAlloc fills at most 10 entries, so hits beyond that are
        /// dropped.
        /// </summary>
        private RaycastHit[] hitInfosFadeObjects = new RaycastHit[10];

        #endregion

        private void Awake()
        {
            attachedObjects?.RemoveNull();

            // Includes inactive children, so hidden parts are initialized too.
            fadeObjects = GetComponentsInChildren<FadeObject>(true);

            if (fadeObjects == null) return;

            foreach (FadeObject fadeObject in fadeObjects)
            {
                fadeObject.Initialize();
            }
        }

        [Button]
        public void SearchAttachedFadeObjects()
        {
            // Cleared first, so an alone or blocked container ends with no neighbours rather than
            // stale ones.
            attachedObjects = new List<FadeObjectContainer>();
            
            if(aloneObject) return;
            if(blockAttachedSearch) return;
            
            // Horizontal perpendicular to forward: for forward (0,0,1) this is (-1,0,0), and left
            // is its negation. Both directions are searched, so the naming only affects the order.
            Vector3 right = Vector3.Cross(transform.forward, Vector3.up);
            Vector3 left = right * -1;
            
            //Search origin
            if (!GetOrigin(out Vector3 origin)) return;

            //Right
            SearchAttachedFadeObjectsRecursive(origin, right);
            //Left
            SearchAttachedFadeObjectsRecursive(origin, left);
            
            attachedObjects.Distinct();
        }

        /// <summary>
        /// Iterative despite its name: each container found becomes the next origin, chaining along
        /// the direction. The walk ends when nothing is found, or when the found container has no
        /// Fade collider (it is then not added). It also ends right after adding a container that
        /// blocks search. Every search excludes this container and all listed ones, so each pass
        /// adds a new container or stops.
        /// </summary>
        private void SearchAttachedFadeObjectsRecursive(Vector3 origin, Vector3 direction)
        {
            Vector3 currentOrigin = origin;
            
            while (true)
            {
                FadeObjectContainer fadeObject = SearchAttachedFadeObjects(currentOrigin, direction);

                if (fadeObject == null)
                    break;

                if (!fadeObject.GetOrigin(out currentOrigin))
                    break;

                attachedObjects.Add(fadeObject);
                
                if(fadeObject.blockAttachedSearch)
                    break;
            }
        }

        /// <summary>
        /// Returns one new neighbour for origin, or null. The overlap phase goes through every
        /// active container in this scene and takes the first one whose Fade-layer collider bounds
        /// contain origin.
        /// </summary>
        private FadeObjectContainer SearchAttachedFadeObjects(Vector3 origin, Vector3 direction)
        {
            //Search Overlap
            FadeObjectContainer overlapFadeObjects = null;

            foreach (GameObject rootGameObject in gameObject.scene.GetRootGameObjects())
            {
                foreach (FadeObjectContainer container in rootGameObject.GetComponentsInChildren<FadeObjectContainer>())
                {
                    if(container == this) continue;
                    if(attachedObjects.Contains(container)) continue;
                    
                    foreach (Collider col in container.GetComponentsInChildren<Collider>())
                    {
                        if (col.gameObject.layer != Engine3DLayer.GetLayerIndex(EngineConfig.ENVIRONMENT.Fade))
                            continue;
                    
                        if (!col.bounds.Contains(origin))
                            continue;

                        overlapFadeObjects = container;
                        break;
                    }

                    if (overlapFadeObjects != null)
                    {
                        break;
                    }
                }

                if (overlapFadeObjects != null)
                {
                    break;
                }
            }

            if (overlapFadeObjects != null)
                return overlapFadeObjects;


            //Search Raycast
            Ray ray = new Ray(origin, direction);
        
            Debug.DrawRay(ray.origin, ray.direction * searchLength, Color.green, 5);

            // Hits come back in no particular order, hence the distance comparison below.
            int size = Physics.RaycastNonAlloc(ray, hitInfosFadeObjects, searchLength, Engine3DLayer.GetLayerMask(EngineConfig.ENVIRONMENT.Fade));
            
            if(size == 0) return null;

            float closestDistance = float.MaxValue;
            // If no hit passes the filters, closest stays on the first hit, and that hit's
            // container is what the check below tests.
            Collider closest = hitInfosFadeObjects[0].collider;
        
            for (int i = 0; i < size; i++)
            {
                overlapFadeObjects = hitInfosFadeObjects[i].collider.GetComponentInParent<FadeObjectContainer>();
            
                if(overlapFadeObjects == null) continue;
                if (overlapFadeObjects.aloneObject) continue;
                if (overlapFadeObjects == this || attachedObjects.Contains(overlapFadeObjects)) continue;
                    
                float distance = Vector3.Distance(ray.origin, hitInfosFadeObjects[i].point);
        
                if (distance < closestDistance)
                {
                    closestDistance = distance;
                    closest = hitInfosFadeObjects[i].collider;
                }
            }

            // The closest hit's container is returned, unless it is this container or one already
            // linked.
            overlapFadeObjects = closest.GetComponentInParent<FadeObjectContainer>();
            if (overlapFadeObjects == this || attachedObjects.Contains(overlapFadeObjects)) return null;
            
            return overlapFadeObjects;
        }

        /// <summary>
        /// Uses the bounds centre of the last active Fade-layer collider found under this object.
        /// When there is none it returns false with a zero origin, which makes the callers stop.
        /// </summary>
        private bool GetOrigin(out Vector3 origin)
        {
            origin = Vector3.zero;
            
            bool hasFadeObjects = false;
            
            foreach (Collider collider in GetComponentsInChildren<Collider>())
            {
                if (collider.gameObject.layer == Engine3DLayer.GetLayerIndex(EngineConfig.ENVIRONMENT.Fade))
                {
                    origin = collider.bounds.center;
                    hasFadeObjects = true;
                }
            }

            return hasFadeObjects;
        }

        /// <summary>
        /// Depends on Awake having filled fadeObjects.
        /// </summary>
        public void Show(float duration)
        {
            foreach (FadeObject fadeObject in fadeObjects)
            {
                fadeObject.Show(duration);
            }
        }

        public void Hide(float duration)
        {
            foreach (FadeObject fadeObject in fadeObjects)
            {
                fadeObject.Hide(duration);
            }
        }
        
        /// <summary>
        /// Returns the stored list itself, so changes the caller makes alter this container's list.
        /// </summary>
        public List<FadeObjectContainer> GetAttachedObjects()
        {
            return attachedObjects;
        }
    }
}
