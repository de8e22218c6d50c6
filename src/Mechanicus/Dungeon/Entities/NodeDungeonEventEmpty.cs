/*
 * Dungeon event node with no extra state. Initialize hands the node to its data object, whose
 * Initialize does nothing, and Prepare is empty. Showing and hiding are delegated to task objects
 * built around this node.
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
    public sealed class NodeDungeonEventEmpty : NodeDungeonEvent<NodeDungeonEventEmptyData, NodeDungeonEventEmpty>
    {
        protected override void Prepare()
        {
        }

        protected override void Initialize()
        {
            data.Initialize(this);
        }

        /// <summary>
        /// The scale argument is never passed on, because the show task is built from the node
        /// alone.
        /// </summary>
        protected override Task GetTaskShow(float scale)
        {
            return new TaskINodeDungeonEventEmptyShow(this);
        }

        protected override Task GetTaskHide()
        {
            return new TaskINodeDungeonEventEmptyHide(this);
        }
    }

    [Serializable]
    public class NodeDungeonEventEmptyData : NodeDungeonEventData<NodeDungeonEventEmpty>
    {
        public override void Initialize(NodeDungeonEventEmpty nodeEvent)
        {
        }
    }
}
