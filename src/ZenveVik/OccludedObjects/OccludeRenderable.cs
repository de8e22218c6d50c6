/*
 * Pairs a Renderer with the Occluder or OccludedObject it belongs to. Each public constructor sets
 * one of the two and leaves the other null. OccluderEffect.Add sorts a renderable into its
 * occluder or occluded-object set by whichever getter returns non-null.
 */
using UnityEngine;
using Sirenix.OdinInspector;

namespace ZenveVik.OccludedObjects
{
    [System.Serializable]
    public class OccludeRenderable
    {
        [ShowInInspector]
        private Renderer renderer;

        /// <summary>
        /// Stays null when the OccludedObject constructor is used, and occludedObject stays null
        /// with the Occluder one.
        /// </summary>
        private Occluder occluder = null;
        private OccludedObject occludedObject = null;

        public OccludeRenderable(Renderer renderer, Occluder occluder) : this(renderer)
        {
            this.occluder = occluder;
        }

        public OccludeRenderable(Renderer renderer, OccludedObject occludedObject) : this(renderer)
        {
            this.occludedObject = occludedObject;
        }

        private OccludeRenderable(Renderer renderer)
        {
            this.renderer = renderer;
        }

        public Renderer GetRenderer()
        {
            return this.renderer;
        }

        public Occluder GetOccluder()
        {
            return this.occluder;
        }

        public OccludedObject GetOccludedObject()
        {
            return this.occludedObject;
        }
    }
}
