/*
 * Battle objective that is won once none of its listed destroyable targets remains. It supplies
 * its own activate and deactivate actions and a title task, but no load, start or complete task.
 * The displayed name and the win check both count the same filtered sequence of remaining targets.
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
using UnityEngine;
using Sirenix.OdinInspector;
using Mechanicus.Saves;
using UnityEngine.Assertions;

namespace Mechanicus.Data.Missions
{
	[System.Serializable]
	public class ObjectiveDestroyXenos : ObjectiveBattle
	{
		[InfoBox("Needs INodeDestroyable!", InfoMessageType.Info), SerializeField]
		private List<INodeDestroyable> destroyables = new List<INodeDestroyable>();

		public override Action GetActiveAction()
		{
			return new ActionBattleObjectiveDestroyXenosActive(this);
		}
		public override Action GetDeactiveAction()
		{
			return new ActionBattleObjectiveDestroyXenosDeactive(this);
		}
		public override TaskBattleObjectiveTitleShow GetTaskShowTitle()
		{
			return new TaskBattleObjectiveDestroyXenosTitleShow(this);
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
			return ScriptLocalization.UI.BannerVictoryTargetEliminated;
		}

		public override string GetName()
		{
			return I2LocalizationManager.Format(GetConfigName(), GetRemainingXenos());
		}
		protected override string GetDefaultTranslatedName()
		{
			return ScriptLocalization.Missions.Battle_Objective_Kill_Destroy_Targets;
		}

		/// <summary>
		/// A success reported by the base class always wins. Otherwise an empty or fully destroyed
		/// target list also means success.
		/// </summary>
		public override Objective.STATE GetState()
		{
			if (base.GetState() == STATE.SUCCESS)
			{
				return STATE.SUCCESS;
			}
			if (GetRemainingXenos() <= 0)
			{
				return STATE.SUCCESS;
			}
			return STATE.IN_PROGRESS;
		}
		private int GetRemainingXenos()
		{
			return GetRemainingDestroyables().Count();
		}
		/// <summary>
		/// Skips null entries, entries whose Get() is null, and targets that
		/// SearchAllConstraints.Dead reports as dead. Example: three targets, one dead and one with
		/// no object, leave one, and GetName shows 1.
		/// </summary>
		public IEnumerable<INodeDestroyable> GetRemainingDestroyables()
		{
			foreach(var destroyable in destroyables)
			{
				if (destroyable == null || destroyable.Get() == null || SearchAllConstraints.Dead(destroyable))
				{
					continue;
				}
				yield return destroyable;
			}
		}
	}
}
