/*
 * Base for tasks that place one dungeon event on the map and prepare its game object. A subclass's
 * AddEvent creates the node. Execute then waits a frame, appends a running counter to the object's
 * name and runs the object initialize task on it. The created node is stored so callers can read
 * it through GetNodeEvent after Execute.
 */
using ZenveVik.Utils.YieldInstruction;
using JetBrains.Annotations;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using System.Collections;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public abstract class TaskExploSpawnEvent<T> : Task where T : INodeDungeonEvent
    {
        protected Map map;
        protected DungeonEvent dungeonEvent;
        protected Vector2 roomPosition;

        private T nodeDungeonEvent;

        /// <summary>
        /// Static fields of a generic class exist once per constructed type, so each concrete event
        /// type counts on its own; the counter only grows.
        /// </summary>
        private static int index = 0;

        protected abstract T AddEvent();

        public TaskExploSpawnEvent(Map map, DungeonEvent dungeonEvent, Vector2 roomPosition)
        {
            this.map = map;
            this.dungeonEvent = dungeonEvent;
            this.roomPosition = roomPosition;
        }

        public override IEnumerator Execute()
        {
            nodeDungeonEvent = AddEvent();
            // When AddEvent returns null the task ends here, and GetNodeEvent keeps returning
            // null.
            if (nodeDungeonEvent is null)
            {
                yield break;
            }

            yield return new CustomWaitForNextFrame();
            // The counter gives each spawned object a distinct suffix: the first spawn gets " 0"
            // appended to its name, the next " 1".
            nodeDungeonEvent.GetGameObject().name += " " + index;
            index++;

            yield return Execute(new TaskObjectInitialize(nodeDungeonEvent.GetGameObject()));
            yield return new CustomWaitForNextFrame();
        }

        [CanBeNull]
        public T GetNodeEvent()
        {
            return nodeDungeonEvent;
        }
    }
}
