/*
 * Timeline step that calls RefreshWeapons on the cross turret's model, passing the turret node
 * itself, when it starts; Update returns true at once.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Timelines{
    public class StepNodeNecronTurretCrossRefreshWeapons : StepItem<NodeNecronTurretCross>{
        public StepNodeNecronTurretCrossRefreshWeapons(NodeNecronTurretCross node) : base(node){ }

        public override void Start(){
            item.Model.RefreshWeapons(this.item);
        }

        public override bool Update(float deltaTime){
            return true;
        }

        public override void End(){ }
    }
}
