/*
 * Declares the Necron computer's data asset, its scene data component and the entity itself. The
 * entity has no setup logic of its own. Setting up its data passes the entity to its node's data,
 * and its name comes from the base data.
 */
using DG.Tweening;
using DG.Tweening.Plugins.Options;
using InspectorAttributes;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Data.Entities {
	[CreateAssetMenu(menuName = "Entities/NecronComputer/Base")]
	public class NecronComputerDataBase : EntityDataBase {
		public override TYPE GetEntityType() {
			return EntityDataBase.TYPE.NECRON_COMPUTER;
		}

		public override bool IsTroop() {
			return false;
		}
	}

	public class NecronComputerDataMb : EntityDataMb<NodeNecronComputer, NecronComputer> {}

	public class NecronComputer : Entity<NecronComputerDataBase, NodeNecronComputer> {
		[AwakeLevelForLD]
		public AWAKE_LEVEL awakeLevel;

		protected override void SetupEntity() {}

		/// <summary>
		/// Passes the whole entity, including awakeLevel, to the node's data.
		/// </summary>
		protected override void SetupData() {
			Node.data.Setup(this);
		}

		public override void RefreshData() {}

		public override string GetName() {
			return baseData.unitName;
		}
	}
}
