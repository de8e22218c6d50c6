/*
 * Timeline step that calls Init on a room tile when it starts and completes on its first Update.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepRoomTileHide : StepItem<RoomTile>
    {
        public StepRoomTileHide(RoomTile roomTile) : base(roomTile) { }

        public override void Start() => item.Init();

        public override bool Update(float deltaTime) => true;

        public override void End()
        {
            
        }
    }
}
