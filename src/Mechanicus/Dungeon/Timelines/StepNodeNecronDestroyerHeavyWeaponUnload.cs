/*
 * Counterpart of the heavy weapon load step: Start looks up the heavy destroyer's material
 * renderer through the node and calls UnloadWeapon, and Update finishes immediately.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Timelines{
    public class StepNodeNecronDestroyerHeavyWeaponUnload : StepItem<NodeNecronDestroyerHeavy>{
        public StepNodeNecronDestroyerHeavyWeaponUnload(NodeNecronDestroyerHeavy node) : base(node){ }

        public override void Start(){
            item.Node.nodeRenderer.Get<NodeRendererMaterialNecronDestroyerHeavy>().UnloadWeapon();
        }

        public override bool Update(float deltaTime){
            return true;
        }

        public override void End(){ }
    }
}
