/*
 * Dungeon event node variant that adds no behaviour of its own. Initialize forwards the node to
 * its data object, whose Initialize is empty. Showing and hiding are handed to task objects built
 * around this node, and the requested scale is passed to the show task.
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
    public sealed class NodeDungeonEventDefault : NodeDungeonEvent<NodeDungeonEventDefaultData, NodeDungeonEventDefault>
    {
        protected override void Prepare()
        {
        }

        protected override void Initialize()
        {
            data.Initialize(this);
        }

        /// <summary>
        /// The scale reaches the show task unchanged, unlike the empty event node, whose show task
        /// is built without it.
        /// </summary>
        protected override Task GetTaskShow(float scale)
        {
            return new TaskINodeDungeonEventDefaultShow(this, scale);
        }

        protected override Task GetTaskHide()
        {
            return new TaskINodeDungeonEventDefaultHide(this);
        }
    }

    [Serializable]
    public class NodeDungeonEventDefaultData : NodeDungeonEventData<NodeDungeonEventDefault>
    {
        public override void Initialize(NodeDungeonEventDefault nodeEvent)
        {
        }
    }
}
