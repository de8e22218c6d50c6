/*
 * Declares the sarcophagus data asset, which reports type SARCOPHAGUS and is not a troop, along
 * with its scene data component and its entity. The entity holds the auto-execute,
 * execution-limit, awake-level and spawn-override settings. During setup it hands itself to its
 * node's data.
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
	[CreateAssetMenu(menuName = "Entities/Sarcophagus/Base")]
	public class SarcophagusDataBase : EntityDataBase {
		public override TYPE GetEntityType() {
			return EntityDataBase.TYPE.SARCOPHAGUS;
		}

		public override bool IsTroop() {
			return false;
		}
	}

	public class SarcophagusDataMb : EntityDataMb<NodeSarcophagus, Sarcophagus> {}

	public class Sarcophagus : Entity<SarcophagusDataBase, NodeSarcophagus> {
		/// <summary>
		/// This class only holds these settings. None of them is read here.
		/// </summary>
		public bool autoExecuteWhenEnterRoom = false;
		public bool autoExecuteWhenAwakeLevelIncreased;
		public int autoExecuteEveryXTurn;
		public int maxExecution;
		[AwakeLevelForLD]
		public AWAKE_LEVEL awakeLevel;
		public List<int> autoExecuteAtFullTurns = new List<int>();
		/// <summary>
		/// Null by default, meaning no override is set.
		/// </summary>
		public IEntityNecron overrideSpawn = null;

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
