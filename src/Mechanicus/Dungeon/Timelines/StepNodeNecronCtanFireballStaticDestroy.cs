/*
 * Timeline step that calls Destroy on the static fireball node's model when it starts; its Update
 * returns true at once, so nothing waits after the call.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Timelines{
    public class StepNodeNecronCtanFireballStaticDestroy : StepItem<NodeNecronCtanFireballStatic>{
        public StepNodeNecronCtanFireballStaticDestroy(NodeNecronCtanFireballStatic node) : base(node){ }

        public override void Start(){
            item.Model.Destroy();
        }

        public override bool Update(float deltaTime){
            return true;
        }

        public override void End(){ }
    }
}
