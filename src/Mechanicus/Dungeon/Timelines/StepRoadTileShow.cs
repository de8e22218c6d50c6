/*
 * Timeline step that activates a road tile's GameObject when it starts and completes on its first
 * Update.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepRoadTileShow : StepItem<RoadTile>
    {
        private bool scale;
        public StepRoadTileShow(RoadTile roomTile, bool scale) : base(roomTile)
        {
            this.scale = scale;
        }

        public override void Start()
        {
            item.gameObject.SetActive(true);
        }

        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}
