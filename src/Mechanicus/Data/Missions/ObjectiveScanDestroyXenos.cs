/*
 * Battle objective over a set of Necron props placed in the inspector, each of which must be
 * scanned or destroyed. GetRemainingProps skips props that are null, dead or scanned, and its
 * count feeds both the name and GetState. GetState reports success at 0 or once the data is
 * flagged complete. It supplies activate and deactivate actions and a title task, with no load,
 * start or complete task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Sirenix.OdinInspector;
using UnityEngine;
using Action = Mechanicus.Dungeon.Blackbox.Actions.Action;

namespace Mechanicus.Data.Missions
{
	[Serializable]
	public class ObjectiveScanDestroyXenos : ObjectiveBattle
	{
		[SerializeField]
		[Sirenix.OdinInspector.InfoBoxAttribute("Needs NodeNecronProps!", InfoMessageType.Info)]
		private List<NodeNecronProps> props = new List<NodeNecronProps>();

		public override Action GetActiveAction()
		{
			return new ActionBattleObjectiveScanDestroyXenosActive(this);
		}

		public override Action GetDeactiveAction()
		{
			return new ActionBattleObjectiveScanDestroyXenosDeactive(this);
		}

		public override TaskBattleObjectiveTitleShow GetTaskShowTitle()
		{
			return new TaskBattleObjectiveScanDestroyXenosTitleShow(this);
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

        public override string GetName()
        {
            return I2LocalizationManager.Format(GetConfigName(), GetRemainingXenos());
        }

        protected override string GetDefaultTranslatedName()
        {
            return I2.Loc.ScriptLocalization.Missions.Battle_Objective_Scan_Destroy;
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
            return this.GetRemainingProps().Count();
        }

        public IEnumerable<NodeNecronProps> GetRemainingProps()
        {
            // Example: with four props, one dead and one scanned, two remain and the objective
            // stays in progress.
            foreach (NodeNecronProps prop in props)
            {
                if (prop == null || SearchAllConstraints.Dead(prop))
                {
                    continue;
                }
                // GetScannedXenos runs a new factory search on each call, so this check performs
                // one search per prop it reaches.
                if (this.Data.GetScannedXenos().Contains(prop))
                {
                    continue;
                }
                yield return prop;
            }
        }
    }
}
