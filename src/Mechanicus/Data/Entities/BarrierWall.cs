/*
 * Entity component for a barrier wall. SetupData passes the component, with its execution,
 * activation, turn-count, width and awake-level settings, to the node's data via Setup(this).
 * GetName returns the base data's unitName.
 */
using InspectorAttributes;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    public class BarrierWall : Entity<BarrierWallDataBase, NodeBarrierWall>
    {
        public bool autoExecute;
        public bool activatedAtFirst;
        public int nbTurnActive;
        public int nbTurnDeactive;
        [Range(1, 30)] public int space;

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
