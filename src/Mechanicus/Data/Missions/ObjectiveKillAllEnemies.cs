/*
 * Battle objective won by defeating every enemy. It shows only a title and needs no load, start or
 * complete task. Its state is success once the data is flagged complete; otherwise a kill-all
 * check task decides.
 */
using System;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Helpers;
using Sirenix.OdinInspector;

namespace Mechanicus.Data.Missions
{
	[Serializable]
	public class ObjectiveKillAllEnemies : ObjectiveBattle
	{
		public override TaskBattleObjectiveTitleShow GetTaskShowTitle()
		{
			return new TaskBattleObjectiveKillAllTitleShow(this);
		}

		public override ITaskBattleObjectiveLoad GetTaskLoad()
		{
			return null;
		}

		public override ITaskBattleObjectiveStart GetTaskStart()
		{
			return null;
		}

		public override ITaskBattleObjectiveComplete GetTaskComplete()
		{
			return null;
		}

		public override string GetVictoryBannerText()
		{
			return I2.Loc.ScriptLocalization.UI.BannerVictory;
		}

		/// <summary>
		/// The translated term takes the remaining enemy count as a format argument, so with three
		/// enemies left it is filled with 3.
		/// </summary>
		public override string GetName()
		{
			return I2LocalizationManager.Format(GetConfigName(), SearchBattleConstraints.GetRemainingEnemies());
		}

		protected override string GetDefaultTranslatedName()
		{
			return I2.Loc.ScriptLocalization.Missions.Battle_Objective_Kill_All;
		}

		public override STATE GetState()
		{
			if (base.GetState() == STATE.SUCCESS)
			{
				return STATE.SUCCESS;
			}

			ITaskBattleObjectiveCheckState checkState = new TaskBattleKillAllEnemiesCheckState(this);

			return checkState.GetState();
		}
	}
}
