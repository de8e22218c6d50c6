/*
 * Timeline step holding a road tile that completes on its first Update, letting the sequence move
 * straight on.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepRoadTileHide : StepItem<RoadTile>
    {
        public StepRoadTileHide(RoadTile roadTile) : base(roadTile) { }

        public override void Start()
        {
        }

        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}
