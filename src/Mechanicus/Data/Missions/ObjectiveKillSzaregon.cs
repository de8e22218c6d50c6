/*
 * Battle objective won by destroying the Lord Szaregon node. GetRemainingDestroyables yields that
 * node only while it exists and is not dead, so the remaining count is 0 or 1. The name shows that
 * count, and GetState reports success when it reaches 0 or the data is flagged complete. It
 * supplies activate and deactivate actions and a title task, but no load, start or complete task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Action = Mechanicus.Dungeon.Blackbox.Actions.Action;

namespace Mechanicus.Data.Missions
{
	[Serializable]
	public class ObjectiveKillSzaregon : ObjectiveBattle
	{
		public override Action GetActiveAction()
		{
			return new ActionBattleObjectiveKillSzaregonActive(this);
		}

		public override Action GetDeactiveAction()
		{
			return new ActionBattleObjectiveKillSzaregonDeactive(this);
		}

		public override TaskBattleObjectiveTitleShow GetTaskShowTitle()
		{
			return new TaskBattleObjectiveKillSzaregonTitleShow(this);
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
			return I2.Loc.ScriptLocalization.UI.BannerVictoryTargetEliminated;
		}

		public override string GetName()
		{
			return I2LocalizationManager.Format(GetConfigName(), GetRemainingXenos());
		}

		protected override string GetDefaultTranslatedName()
		{
			return I2.Loc.ScriptLocalization.Missions.Battle_Objective_Kill_Lord_Szaregon;
		}

		public override STATE GetState()
		{
			if (base.GetState() == STATE.SUCCESS)
			{
				return STATE.SUCCESS;
			}

			if (this.GetRemainingXenos() <= 0)
			{
				return STATE.SUCCESS;
			}

			return STATE.IN_PROGRESS;
		}

		private int GetRemainingXenos()
		{
			return this.GetRemainingDestroyables().Count();
		}

        public IEnumerable<INodeDestroyable> GetRemainingDestroyables()
        {
            INodeDestroyable szaregon = SearchINodeDestroyableFactory.GetNodeLordSzaregon();

            // A missing node, a node whose Get returns null and a dead node all count as
            // destroyed, so a battle without the lord reports success at once.
            if (szaregon == null || szaregon.Get() == null || SearchAllConstraints.Dead(szaregon))
            {
                yield break;
            }
            yield return szaregon;
        }
    }
}
