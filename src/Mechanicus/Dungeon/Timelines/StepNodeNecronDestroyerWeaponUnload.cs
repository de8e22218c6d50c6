/*
 * Timeline step that, at Start, looks up the destroyer's material renderer through
 * item.Node.nodeRenderer and calls UnloadWeapon; Update returns true at once, so nothing waits on
 * it.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Timelines{
    public class StepNodeNecronDestroyerWeaponUnload : StepItem<NodeNecronDestroyer>{
        public StepNodeNecronDestroyerWeaponUnload(NodeNecronDestroyer node) : base(node){ }

        public override void Start(){
            item.Node.nodeRenderer.Get<NodeRendererMaterialNecronDestroyer>().UnloadWeapon();
        }

        public override bool Update(float deltaTime){
            return true;
        }

        public override void End(){ }
    }
}
