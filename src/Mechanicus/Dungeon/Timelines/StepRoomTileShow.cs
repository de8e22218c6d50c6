/*
 * Timeline step that calls Visit on a room tile when it starts and completes on its first Update.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepRoomTileShow : StepItem<RoomTile>
    {
        private bool scale;
        public StepRoomTileShow(RoomTile roomTile, bool scale) : base(roomTile)
        {
            this.scale = scale;
        }

        public override void Start() => item.Visit();

        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}
