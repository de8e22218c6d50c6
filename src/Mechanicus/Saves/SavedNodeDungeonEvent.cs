/*
 * Captures a dungeon-event node as its event, the world position of its GameObject at save time,
 * and its untyped data payload. GetData casts that payload with as, which gives null when the
 * payload is not of the requested type.
 */
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Saves
{
    public class SavedNodeDungeonEvent
    {
        public DungeonEvent dungeonEvent;

        public Vector3 worldPosition;

        public object eventData;

        public static SavedNodeDungeonEvent Get(INodeDungeonEvent node)
        {
            var result = new SavedNodeDungeonEvent();
            result.dungeonEvent = node.GetDungeonEvent();
            result.worldPosition = node.GetGameObject().transform.position;

            result.eventData = node.Data;

            return result;
        }

        public T GetData<T>() where T: class
        {
            return eventData as T;
        }
    }
}
