/*
 * Timeline step that fetches the heavy destroyer's material renderer from the node's renderer
 * collection when it starts and calls LoadWeapon on it; Update returns true immediately.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Timelines{
    public class StepNodeNecronDestroyerHeavyWeaponLoad : StepItem<NodeNecronDestroyerHeavy>{
        public StepNodeNecronDestroyerHeavyWeaponLoad(NodeNecronDestroyerHeavy node) : base(node){ }

        public override void Start(){
            item.Node.nodeRenderer.Get<NodeRendererMaterialNecronDestroyerHeavy>().LoadWeapon();
        }

        public override bool Update(float deltaTime){
            return true;
        }

        public override void End(){ }
    }
}
