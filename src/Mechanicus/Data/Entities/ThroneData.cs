/*
 * Declares the throne data asset, which reports type THRONE and is not a troop, along with its
 * scene data component and its entity. The entity holds the auto-execute settings, the execution
 * limit and the awake level. During setup it hands itself to its node's data, and its name comes
 * from the base data.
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
	[CreateAssetMenu(menuName = "Entities/Throne/Base")]
	public class ThroneDataBase : EntityDataBase {
		public override TYPE GetEntityType() {
			return EntityDataBase.TYPE.THRONE;
		}

		public override bool IsTroop() {
			return false;
		}
	}

	public class ThroneDataMb : EntityDataMb<NodeThrone, Throne> {}

	public class Throne : Entity<ThroneDataBase, NodeThrone> {
		/// <summary>
		/// This class only stores these values.
		/// </summary>
		public bool autoExecuteWhenEnterRoom = false;
		public bool autoExecuteWhenAwakeLevelIncreased;
		public int autoExecuteEveryXTurn;
		public int maxExecution;
		[AwakeLevelForLD]
		public AWAKE_LEVEL awakeLevel;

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
