/*
 * Timeline step that opens the sarcophagus and waits: Start hands OpenEnded to the model's Open as
 * a callback, and Update returns false until that callback sets isEnded.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Timelines{
    public class StepNodeSarcuophagusOpen : StepItem<NodeSarcophagus>{
        private bool isEnded;

        public StepNodeSarcuophagusOpen(NodeSarcophagus node) : base(node){ }

        public override void Start(){
            item.Model.Open(OpenEnded);
        }

        private void OpenEnded(){
            isEnded = true;
        }

        public override bool Update(float deltaTime){
            return isEnded;
        }

        public override void End(){ }
    }
}
