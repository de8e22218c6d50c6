/*
 * Battle objective won once every active, living techpriest stands on a grid node covered by the
 * listed area triggers. It supplies activate and deactivate actions plus title, load and start
 * tasks, but no complete task. GetName and GetState both use GetRemainingUnits, which counts
 * techpriests not yet inside the area.
 */
using System.Collections.Generic;
using System.Linq;
using I2.Loc;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using ZenveVik.PathFinding;
using Sirenix.OdinInspector;
using UnityEngine;
using ZenveVik.Utils.I2Localization;

namespace Mechanicus.Data.Missions
{
	[System.Serializable]
	public class ObjectiveGoToPositionAllUnits : ObjectiveBattle
	{
		[I2LocTermsPopup(null, null, null), SerializeField]
		public string objectiveAreaName;
		[InfoBox("Needs IAreaTriggers! The area trigger must be hidden!", InfoMessageType.Info), SerializeField]
		private List<IAreaTrigger> areaTriggers = new List<IAreaTrigger>();

		public override Action GetActiveAction()
		{
			return new ActionBattleObjectiveGoToPositionAllUnitsActive(this);
		}
		public override Action GetDeactiveAction()
		{
			return new ActionBattleObjectiveGoToPositionAllUnitsDeactive(this);
		}
		public override TaskBattleObjectiveTitleShow GetTaskShowTitle()
		{
			return new TaskBattleObjectiveGoToPositionAllUnitsTitleShow(this);
		}
		public override ITaskBattleObjectiveLoad GetTaskLoad()
		{
			return new TaskBattleObjectiveGoToPositionAllUnitsLoad(this);
		}
		public override ITaskBattleObjectiveStart GetTaskStart()
		{
			return new TaskBattleObjectiveGoToPositionAllUnitsStart(this);
		}
		public override ITaskBattleObjectiveComplete GetTaskComplete()
		{
			return null;
		}

		public override string GetVictoryBannerText()
		{
			return ScriptLocalization.UI.BannerVictoryEscape;
		}

		public override string GetName()
		{
			return I2LocalizationManager.Format(GetConfigName(), 
				GetRemainingUnits());
		}
		protected override string GetDefaultTranslatedName()
		{
			return ScriptLocalization.Missions.Battle_Objective_Go_To_Position_All_Units;
		}
		public IEnumerable<IAreaTrigger> GetAreaTriggers()
		{
			return areaTriggers;
		}
		public override Objective.STATE GetState()
		{
			if (base.GetState() == STATE.SUCCESS)
			{
				return STATE.SUCCESS;
			}
			// With no active, living player units left, the objective stays in progress instead of
			// treating the empty roster as everyone having arrived.
			if (SearchINodeControllableFactory.GetAllActiveAlive(DungeonManager.GetMechanicus().GetPlayer()).Count == 0)
			{
				return STATE.IN_PROGRESS;
			}
			if (GetRemainingUnits() <= 0)
			{
				return STATE.SUCCESS;
			}
			return STATE.IN_PROGRESS;
		}
		private int GetRemainingUnits()
		{
			// The HashSet merges nodes shared by overlapping triggers, and null triggers are
			// skipped.
			HashSet<GridNode> endPoints = new HashSet<GridNode>();
			if (GetAreaTriggers() != null)
			{
				foreach (var collection in GetAreaTriggers())
				{
					if (collection == null)
					{
						continue;
					}
					endPoints.UnionWith(collection.GetGridNodes());
				}
			}
			var techpriests = SearchINodeControllableFactory.GetAllTechpriestsActiveAlive();
			// Starts from the number of techpriests and subtracts one for each techpriest with any
			// of its nodes on an end point. The break keeps a unit covering several end nodes from
			// being subtracted twice. Example: three techpriests with two inside gives 1
			// remaining.
			int nb = techpriests.Count;
			foreach (INodeControllable node in techpriests)
			{
				foreach (var endPoint in node.GetGridNodes())
				{
					if (endPoints.Contains(endPoint))
					{
						nb--;
						break;
					}
				}
			}
			return nb;
		}
	}
}
