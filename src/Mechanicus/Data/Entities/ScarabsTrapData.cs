/*
 * Declares the scarabs trap data asset, which reports type SCARABS_TRAP and is not a troop, along
 * with its scene data component and its entity. The entity holds the auto-execute settings, the
 * execution limit and the awake level. During setup it passes itself to its node's data, and its
 * name comes from the base data.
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
using System.Collections.Generic;

namespace Mechanicus.Data.Entities {
	[CreateAssetMenu(menuName = "Entities/ScarabsTrap/Base")]
	public class ScarabsTrapDataBase : EntityDataBase	{

		public override TYPE GetEntityType() {
			return TYPE.SCARABS_TRAP;
		}

		public override bool IsTroop() {
			return false;
		}
	}

	public class ScarabsTrapDataMb : EntityDataMb<NodeScarabsTrap, ScarabsTrap> {}

	public class ScarabsTrap : Entity<ScarabsTrapDataBase, NodeScarabsTrap> {
		/// <summary>
		/// These settings are only stored here, and no method in this class reads them.
		/// </summary>
		public bool autoExecuteWhenEnterRoom = false;
		public bool autoExecuteWhenAwakeLevelIncreased;
		public int autoExecuteEveryXTurn;
		public int maxExecution;
		[AwakeLevelForLD]
		public AWAKE_LEVEL awakeLevel;
		public List<int> autoExecuteAtFullTurns = new List<int>();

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
