/*
 * Timeline step that calls ActivateRagdoll on the 3D model at Start; it overrides no Update, so
 * the base step's Update governs completion.
 */
using Mechanicus.Dungeon.Timelines;
using ZenveVik.Engine3D;

namespace Mechanicus.Dungeon.Timelines{
    public class StepNodeRenderer3DModelRagdollActivate : StepItem<NodeRenderer3DModel>{
        public StepNodeRenderer3DModelRagdollActivate(NodeRenderer3DModel nodeModel) : base(nodeModel){ }

        public override void Start(){
            item.ActivateRagdoll();
        }

        public override void End(){ }
    }
}
