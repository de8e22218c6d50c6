/*
 * Timeline step that calls Focus on a road tile when it starts and completes on its first Update.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepRoadTileFocus : StepItem<RoadTile>
    {
        public StepRoadTileFocus(RoadTile roomTile) : base(roomTile) { }
        
        public override void Start() => item.Focus();
        
        public override bool Update(float deltaTime) => true;
        
        public override void End()
        {
            
        }
    }
}
