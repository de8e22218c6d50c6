/*
 * Entity component holding an awake level and four per-side active flags. SetupData passes it to
 * the node's data via Setup(this), and GetName returns the base data's unitName.
 */
using InspectorAttributes;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Data.Entities
{
    public class NecronTurretCross : Entity<NecronTurretCrossDataBase, NodeNecronTurretCross>
    {
        [AwakeLevelForLD] public AWAKE_LEVEL awakeLevel;

        /// <summary>
        /// NecronTurretCrossDataMb shows or hides the matching weapon object from each of these
        /// flags.
        /// </summary>
        public bool topIsActive;
        public bool rightIsActive;
        public bool bottomIsActive;
        public bool leftIsActive;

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
