/*
 * Base class for the components that a NodeRenderer3D indexes. Initialize stores the owner and the
 * current local position and angles as the base pose, then calls the virtual UpdateRenderer.
 */
using UnityEngine;

namespace ZenveVik.Engine3D
{
    public class NodeRenderer3DType : MonoBehaviour, INodeRenderer3D
    {
        [HideInInspector]
        public Vector3 basePosition;

        [HideInInspector]
        public Vector3 baseEulerAngles;

        protected NodeRenderer3D nodeRenderer;

        /// <summary>
        /// These hooks are empty and virtual so subclasses can override Unity callbacks and call
        /// base.
        /// </summary>
        protected virtual void Awake()
        {

        }

        protected virtual void Start()
        {

        }

        protected virtual void Update()
        {

        }

        protected virtual void LateUpdate()
        {
        }

        public virtual void Initialize(NodeRenderer3D nodeRenderer)
        {
            this.nodeRenderer = nodeRenderer;
            basePosition = transform.localPosition;
            baseEulerAngles = transform.localEulerAngles;
            // Runs after the base pose is stored, so an override can read it.
            UpdateRenderer();
        }

        public virtual void UpdateRenderer()
        {

        }

        public NodeRenderer3D GetNodeRenderer()
        {
            return nodeRenderer;
        }
    }
}
