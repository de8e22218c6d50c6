/*
 * Base for objectives inside a battle. Per-battle progress lives in an ObjectiveBattleData that is
 * created on first access and keyed by the objective's Guid. Subclasses supply the tasks that show
 * the title and that load, start and complete the objective, plus the victory banner text, and
 * they may also supply activate and deactivate actions. The static helpers ask BattleManager for
 * the current objective and fall back to ActionEmpty, so callers always receive a non-null action.
 * Success comes from the data's isCompleted flag unless a subclass adds its own check.
 */
using System;
using System.Collections.Generic;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using UnityEngine;
using Action = Mechanicus.Dungeon.Blackbox.Actions.Action;

namespace Mechanicus.Data.Missions
{
	[Serializable]
	public abstract class ObjectiveBattle : Objective
	{
		[SerializeField, PropertyOrder(100)]
		private List<ITaskTriggerable> tasks;

		[Sirenix.OdinInspector.ShowInInspector]
		[Sirenix.OdinInspector.ReadOnly]
		[PropertyOrder(200)]
		private ObjectiveBattleData data;

        /// <summary>
        /// Created lazily so that an objective without saved data still gets a record tied to its
        /// Guid; the setter lets saved data replace that record.
        /// </summary>
        public ObjectiveBattleData Data
        {
            get
            {
                if (data == null)
                {
                    data = new ObjectiveBattleData(GetGuid());
                }
                return data;
            }
            set { data = value; }
        }

        public virtual Action GetActiveAction()
        {
            return null;
        }

        public virtual Action GetDeactiveAction()
        {
            return null;
        }

		public abstract TaskBattleObjectiveTitleShow GetTaskShowTitle();
        public abstract ITaskBattleObjectiveLoad GetTaskLoad();
        public abstract ITaskBattleObjectiveStart GetTaskStart();
        public abstract ITaskBattleObjectiveComplete GetTaskComplete();
        public abstract string GetVictoryBannerText();

        /// <summary>
        /// Reset is called on each task just before it is yielded, on every enumeration. A null
        /// list yields nothing.
        /// </summary>
        public IEnumerable<ITaskTriggerable> GetTriggerableTasks()
        {
            if (tasks == null)
            {
                yield break;
            }
            foreach (var task in tasks)
            {
                task.Reset();
                yield return task;
            }
        }

        public override STATE GetState()
        {
            return (this.Data.isCompleted) ? STATE.SUCCESS : STATE.IN_PROGRESS;
        }

		public override bool IsStarted()
		{
			return this.Data.isStarted;
		}

		public static Action GetCurrentActiveAction()
		{
			var objectiveBattle = BattleManager.GetObjective();

			if (objectiveBattle != null)
			{
				var action = objectiveBattle.GetActiveAction();
				if (action != null)
				{
					return action;
				}
			}

			return new ActionEmpty();
		}

		public static Action GetCurrentDeactiveAction()
		{
			var objectiveBattle = BattleManager.GetObjective();

			if (objectiveBattle != null)
			{
				var action = objectiveBattle.GetDeactiveAction();
				if (action != null)
				{
					return action;
				}
			}

			return new ActionEmpty();
		}
	}

	[Serializable]
	public class ObjectiveBattleData
	{
		[OdinSerialize]
		public Guid battleObjectiveGuid;

		/// <summary>
		/// Turn number at which the survive count began, subtracted from the current turn by
		/// ObjectiveSurvive.
		/// </summary>
		public int startFullTurnSurvive = 0;

		public bool isStarted = false;
		public bool isCompleted = false;

        public ObjectiveBattleData(Guid battleObjectiveGuid)
        {
            this.battleObjectiveGuid = battleObjectiveGuid;
        }

        /// <summary>
        /// Returns the scanned props found by the search factory on each call, not a list stored
        /// per objective.
        /// </summary>
        public IEnumerable<NodeNecronProps> GetScannedXenos()
        {
            var props = SearchNodeNecronPropsFactory.GetAllScanned();

            foreach (var v in props)
            {
                yield return v;
            }
        }
    }
}
