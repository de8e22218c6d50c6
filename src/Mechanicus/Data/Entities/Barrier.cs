/*
 * Entity component for a barrier. SetupData passes the whole component, with its execution,
 * activation, turn-count, width and awake-level settings, to the node's data through Setup(this).
 * GetName returns the base data's unitName.
 */
using InspectorAttributes;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    public class Barrier : Entity<BarrierDataBase, NodeBarrier>
    {
        public bool autoExecute;
        public bool activatedAtFirst;
        public int nbTurnActive;
        public int nbTurnDeactive;
        /// <summary>
        /// The inspector limits width to 1–20, and BarrierDataMb lays out the node's fences,
        /// collider and laser from this value.
        /// </summary>
        [Range(1, 20)] public int space;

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
