/*
 * Timeline step that looks up the warrior's material renderer through item.Node.nodeRenderer at
 * Start and calls DisableWeapon; Update returns true at once.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Timelines{
    public class StepNodeNecronWarriorWeaponDisable : StepItem<NodeNecronWarrior>{
        public StepNodeNecronWarriorWeaponDisable(NodeNecronWarrior node) : base(node){ }

        public override void Start(){
            item.Node.nodeRenderer.Get<NodeRendererMaterialNecronWarrior>().DisableWeapon();
        }

        public override bool Update(float deltaTime){
            return true;
        }

        public override void End(){ }
    }
}
