/*
 * Entity component that holds only an awake level. SetupData passes it to the node's data via
 * Setup(this), and GetName returns the base data's unitName.
 */
using InspectorAttributes;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    public class NecronArchive : Entity<NecronArchiveDataBase, NodeNecronArchive>
    {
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
