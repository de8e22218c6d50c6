/*
 * Battle objective won by surviving a set number of full turns, counted from the start turn stored
 * in its data; its start task receives the objective. The name shows the turns left, and GetState
 * reports success when none are left or the data is flagged complete.
 */
using System;
using Mechanicus.Dungeon.Blackbox.Tasks;
using static Mechanicus.Dungeon.Data.Level.BattleManager;
using UnityEngine;

namespace Mechanicus.Data.Missions
{
	[Serializable]
	public class ObjectiveSurvive : ObjectiveBattle
	{
		[SerializeField]
		private int nbFullTurn;

		public override TaskBattleObjectiveTitleShow GetTaskShowTitle()
		{
			return new TaskBattleObjectiveDefaultTitleShow(this);
		}

		public override ITaskBattleObjectiveLoad GetTaskLoad()
		{
			return null;
		}

		public override ITaskBattleObjectiveStart GetTaskStart()
		{
			return new TaskBattleObjectiveSurviveStart(this);
		}
		
		public override ITaskBattleObjectiveComplete GetTaskComplete()
		{
			return null;
		}

		public override string GetVictoryBannerText()
		{
			return I2.Loc.ScriptLocalization.UI.BannerVictorySurvive;
		}

		public override string GetName()
		{
			return I2LocalizationManager.Format(GetConfigName(), GetRemainingTurn());
		}

		protected override string GetDefaultTranslatedName()
		{
			return I2.Loc.ScriptLocalization.Missions.Battle_Objective_Survive;
		}

		public override STATE GetState()
		{
			if (base.GetState() == STATE.SUCCESS)
			{
				return STATE.SUCCESS;
			}

			if (this.GetRemainingTurn() <= 0)
			{
				return STATE.SUCCESS;
			}

			return STATE.IN_PROGRESS;
		}

		private int GetRemainingTurn()
		{
            // Example: with nbFullTurn 5, a start turn of 3 and a current turn of 6, 2 turns
            // remain; from turn 8 onward the raw value is 0 or less.
            var value = nbFullTurn - (TurnManager.GetTurnNumber() -
                                this.Data.startFullTurnSurvive);

            // Using value as its own upper bound means the clamp only raises negative results to
            // 0.
            return Mathf.Clamp(value, 0, value);
        }
	}
}
