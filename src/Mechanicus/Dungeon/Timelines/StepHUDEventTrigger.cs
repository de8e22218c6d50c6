/*
 * Two timeline steps that switch a room's dungeon event mode on or off: each, in Start, looks up
 * the room on the dungeon map from the event door's GetRoom2, sets the mode on that room, and
 * reports completion on its first Update.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepRoomTileEventTriggerHide : StepItem<INodeDungeonEventDoor>
    {
        public StepRoomTileEventTriggerHide(INodeDungeonEventDoor node) : base(node)
        {
        }

        public override void Start()
        {
            var room = DungeonManager.map.GetRoom(item.GetRoom2());
            // Turning the mode off also passes null in place of the door.
            room.SetDungeonEventMod(false, null);
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }
        
        public override void End() {}
    }
    
    public class StepRoomTileEventTriggerShow : StepItem<INodeDungeonEventDoor>
    {
        public StepRoomTileEventTriggerShow(INodeDungeonEventDoor nodeEvent) : base(nodeEvent)
        {
        }

        public override void Start()
        {
            var room = DungeonManager.map.GetRoom(item.GetRoom2());
            // The door node itself is handed to the room along with the enabled flag.
            room.SetDungeonEventMod(true, item);
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }
        
        public override void End() {}
    }
}
