/*
 * Timeline step that looks up the gauss immortal's material renderer through
 * item.Node.nodeRenderer at Start and calls DisableWeapon; Update returns true straight away, so
 * the step does not wait.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Timelines{
    public class StepNodeNecronImmortalGaussWeaponDisable : StepItem<NodeNecronImmortalGauss>{
        public StepNodeNecronImmortalGaussWeaponDisable(NodeNecronImmortalGauss node) : base(node){ }

        public override void Start(){
            item.Node.nodeRenderer.Get<NodeRendererMaterialNecronImmortalGauss>().DisableWeapon();
        }

        public override bool Update(float deltaTime){
            return true;
        }

        public override void End(){ }
    }
}
