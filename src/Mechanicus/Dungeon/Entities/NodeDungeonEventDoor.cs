/*
 * Dungeon event node for a door that also records the two room positions it links. Callers fill
 * them through the explicitly implemented INodeDungeonEventDoor.Setup and read them back through
 * GetRoom1 and GetRoom2, which are reachable only through that interface. The values live in the
 * serializable data object. Initialize passes the node to its data, whose Initialize does nothing,
 * and show and hide are built as door-specific tasks.
 */
using System;
using UnityEngine;

using NesScripts.Controls.PathFind;

using ZenveVik.AssetLibrary;
using ZenveVik.Engine3D;
using ZenveVik.Interfaces.Triggers;

using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.UI;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.UI;

using Sirenix.OdinInspector;
using Sirenix.Serialization;

namespace Mechanicus.Dungeon.Entities
{
    public sealed class NodeDungeonEventDoor : NodeDungeonEvent<NodeDungeonEventDoorData, NodeDungeonEventDoor>, INodeDungeonEventDoor
    {
        protected override void Prepare()
        {
        }

        protected override void Initialize()
        {
            data.Initialize(this);
        }

        protected override Task GetTaskShow(float scale)
        {
            return new TaskINodeDungeonEventDoorShow(this, scale);
        }

        protected override Task GetTaskHide()
        {
            return new TaskINodeDungeonEventDoorHide(this);
        }

        /// <summary>
        /// Overwrites both positions without any check, so calling it again replaces the earlier
        /// pair.
        /// </summary>
        void INodeDungeonEventDoor.Setup(Vector2 room1, Vector2 room2)
        {
            data.room1 = room1;
            data.room2 = room2;
        }

        Vector2 INodeDungeonEventDoor.GetRoom1()
        {
            return data.room1;
        }

        Vector2 INodeDungeonEventDoor.GetRoom2()
        {
            return data.room2;
        }
    }

    [Serializable]
    public class NodeDungeonEventDoorData : NodeDungeonEventData<NodeDungeonEventDoor>
    {
        public Vector2 room1, room2;

        public override void Initialize(NodeDungeonEventDoor nodeEvent)
        {
        }
    }
}
