/*
 * Declares an archive that works as a collectable tactical point. The data asset reports type
 * TACTICAL_POINT and is not a troop. The entity builds on the collectable base, hands itself to
 * its node's data during setup, and takes its name from the base data.
 */
using DG.Tweening;
using DG.Tweening.Plugins.Options;
using Mechanicus.Dungeon.Data.Level;
using Sirenix.OdinInspector;
using UnityEngine;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Data.Entities {
    [CreateAssetMenu(menuName =  "Entities/TacticalPointCollectable/Archive/Base")]
    public class NecronTacticalPointCollectableArchiveDataBase : EntityTacticalPointCollectableDataBase {
        public override TYPE GetEntityType() {
			return EntityDataBase.TYPE.TACTICAL_POINT;
		}

		public override bool IsTroop() {
			return false;
		}
    }

    public class NecronTacticalPointCollectableArchiveDataMb : EntityDataMb<NodeTacticalPointNecronArchive, NecronTacticalPointCollectableArchive> {}

    /// <summary>
    /// The node type has to implement INodeTacticalPointCollectable, as the generic base requires.
    /// </summary>
    public class NecronTacticalPointCollectableArchive : EntityTacticalPointCollectable<NecronTacticalPointCollectableArchiveDataBase, NodeTacticalPointNecronArchive> {
        protected override void SetupEntity() {}

		protected override void SetupData() {
			Node.data.Setup(this);
		}

        public override void RefreshData() {}

		public override string GetName() {
			return baseData.unitName;
		}
    }
}
