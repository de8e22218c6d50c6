/*
 * Holds a battle's saved nodes, the nodes of dynamically added entities, and the guids of nodes
 * that were despawned. SetDefaultValues creates the three lists empty, and DataLoaded does
 * nothing.
 */
using System;
using System.Collections.Generic;
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Mechanicus.Saves
{
    public class SaveDataBattleNode : SaveData
    {
        public List<SavedNode> battleNodes;

        public List<SavedNode> dynamicEntityNodes;

        public List<Guid> despawnedNodesGuid;

        public override void SetDefaultValues()
        {
            battleNodes = new List<SavedNode>();
            dynamicEntityNodes = new List<SavedNode>();
            despawnedNodesGuid = new List<Guid>();
        }

        public override void DataLoaded()
        {
        }
    }
}
