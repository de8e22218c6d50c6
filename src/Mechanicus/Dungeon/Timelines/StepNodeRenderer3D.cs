/*
 * Abstract base for steps acting on every component of type T on a 3D node renderer. The
 * constructor collects them once with Gets<T>, and the sealed Start, Update and End forward that
 * list to the subclass overloads.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Timelines;
using ZenveVik.Engine3D;

namespace Mechanicus.Dungeon.Timelines {
    public abstract class StepNodeRenderer3D<T> : StepItem<NodeRenderer3D> where T : NodeRenderer3DType {
        private List<T> nodeRenderersType;

        protected StepNodeRenderer3D(NodeRenderer3D nodeRenderer) : base(nodeRenderer) {
            // Taken only here, so components of type T added after construction are not seen by
            // the step.
            nodeRenderersType = nodeRenderer.Gets<T>();
        }

        public sealed override void Start() {
            // With no list, Start and End do nothing and Update reports done at once; an empty
            // list still reaches the subclass.
            if (nodeRenderersType == null) {
                return;
            }

            Start(nodeRenderersType);
        }

        public sealed override bool Update(float deltaTime) {
            if (nodeRenderersType == null) {
                return true;
            }

            return Update(nodeRenderersType, deltaTime);
        }

        public sealed override void End() {
            if (nodeRenderersType == null) {
                return;
            }

            End(nodeRenderersType);
        }

        protected abstract void Start(List<T> nodeRenderersType);

        protected abstract bool Update(List<T> nodeRenderersType, float deltaTime);

        protected abstract void End(List<T> nodeRenderersType);
    }
}
