/*
 * Entity component holding auto-execution triggers, a maximum execution count and an awake level
 * set in the inspector. SetupData passes the whole component to the node's data via Setup(this),
 * and GetName returns the base data's unitName.
 */
using System.Collections.Generic;
using InspectorAttributes;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    public class FlayedOneSpawn : Entity<FlayedOneSpawnDataBase, NodeFlayedOneSpawn>
    {
        public bool autoExecuteWhenEnterRoom;
        public bool autoExecuteWhenAwakeLevelIncreased;
        public int autoExecuteEveryXTurn = 0;
        public List<int> autoExecuteAtFullTurns = new List<int>();
        public int maxExecution = 0;
        [AwakeLevelForLD] public AWAKE_LEVEL awakeLevel;

        protected override void SetupEntity()
        {
        }

        protected override void SetupData()
        {
            Node.data.Setup(this);
        }

        public override void RefreshData()
        {
        }

        public override string GetName()
        {
            return baseData.unitName;
        }
    }
}
