/*
 * Battle objective won once every listed area trigger has been triggered. It supplies activate and
 * deactivate actions plus title, load and start tasks, but no complete task. The name shows how
 * many triggers are still untriggered, using the same sequence as the win check.
 */
using System.Collections.Generic;
using System.Linq;
using I2.Loc;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using ZenveVik.PathFinding;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Data.Missions
{
	[System.Serializable]
	public class ObjectiveGoToPosition : ObjectiveBattle
	{
		[InfoBox("Needs IAreaTriggers! The area trigger must be hidden!", InfoMessageType.Info), SerializeField]
		private List<IAreaTrigger> areaTriggers = new List<IAreaTrigger>();

		public override Action GetActiveAction()
		{
			return new ActionBattleObjectiveGoToPositionActive(this);
		}
		public override Action GetDeactiveAction()
		{
			return new ActionBattleObjectiveGoToPositionDeactive(this);
		}
		public override TaskBattleObjectiveTitleShow GetTaskShowTitle()
		{
			return new TaskBattleObjectiveGoToPositionTitleShow(this);
		}
		public override ITaskBattleObjectiveLoad GetTaskLoad()
		{
			return new TaskBattleObjectiveGoToPositionLoad(this);
		}
		public override ITaskBattleObjectiveStart GetTaskStart()
		{
			return new TaskBattleObjectiveGoToPositionStart(this);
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
				GetRemainingAreaTriggers().Count());
		}
		protected override string GetDefaultTranslatedName()
		{
			return ScriptLocalization.Missions.Battle_Objective_Go_To_Position;
		}
		/// <summary>
		/// The sequence is lazy: IsTriggered is read each time it is enumerated, so every call
		/// reflects the current trigger state.
		/// </summary>
		public IEnumerable<IAreaTrigger> GetRemainingAreaTriggers()
		{
			foreach (var areaTrigger in areaTriggers)
			{
				if (!areaTrigger.IsTriggered)
				{
					yield return areaTrigger;
				}
			}
		}
		public override Objective.STATE GetState()
		{
			if (base.GetState() == STATE.SUCCESS)
			{
				return STATE.SUCCESS;
			}
			// With no triggers listed this is immediately true, so the objective succeeds at once.
			if (!GetRemainingAreaTriggers().Any())
			{
				return STATE.SUCCESS;
			}
			return STATE.IN_PROGRESS;
		}
	}
}
