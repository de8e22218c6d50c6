/*
 * Caches its own Collider when the owning NodeRenderer3D initializes it. Renderer updates do
 * nothing.
 */
using UnityEngine;

namespace ZenveVik.Engine3D
{
    [ExecuteInEditMode]
    [RequireComponent(typeof(Collider))]
    public class NodeRenderer3DCollider : NodeRenderer3DType, INodeRenderer3D
    {
        public Collider refCollider;

        public override void Initialize(NodeRenderer3D nodeRenderer)
        {
            base.Initialize(nodeRenderer);
            // RequireComponent keeps a Collider here to be found.
            refCollider = GetComponent<Collider>();
        }

        public override void UpdateRenderer()
        {

        }
    }
}
