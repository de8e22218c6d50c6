/*
 * Declares the data asset for a Necron archive, which reports type NECRON_ARCHIVE and is not a
 * troop. It also declares the scene component that pairs NodeNecronArchive with the NecronArchive
 * entity.
 */
using UnityEngine;
using UnityEngine.Analytics;

using Mechanicus.Dungeon.Data.Level;
using Sirenix.OdinInspector;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Data.Entities {
	[CreateAssetMenu(menuName = "Entities/NecronArchive/Base")]
	public class NecronArchiveDataBase : EntityDataBase {
		public override TYPE GetEntityType() {
			return EntityDataBase.TYPE.NECRON_ARCHIVE;
		}

		public override bool IsTroop() {
			return false;
		}
	}

	public class NecronArchiveDataMb : EntityDataMb<NodeNecronArchive, NecronArchive> {}
}
