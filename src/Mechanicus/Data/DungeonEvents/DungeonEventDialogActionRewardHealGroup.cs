/*
 * Heals every living Mechanicus unit that is below max health by one shared amount. CanReward
 * always allows the action. GetTaskTrigger collects the destroyable, living, damaged playables
 * into a list and passes it to TaskEventActionRewardHealGroup with GetHeal's amount. That amount
 * is a fixed override or the group config range interpolated by Quality and scaled by multiplier.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Utils.I2Localization;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Sirenix.OdinInspector;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Data.DungeonEvents
{
    [Serializable]
    public class DungeonEventDialogActionRewardHealGroup : DungeonEventDialogActionReward
    {
        [SerializeField]
        private bool overrideHeal;

        [ShowIf("overrideHeal", true)]
        [SerializeField]
        private int overridedHeal;

        /// <summary>
        /// Sets the inherited priorityLevel field to -10, matching what GetPriorityLevel returns.
        /// </summary>
        public DungeonEventDialogActionRewardHealGroup()
        {
            priorityLevel = -10;
        }

        protected override bool ShowQuality()
        {
            return !overrideHeal;
        }

        protected override bool ShowMultiplier()
        {
            return !overrideHeal;
        }

        protected override void AfterMultiplier()
        {
        }

        public override int GetPriorityLevel()
        {
            return -10;
        }

        /// <summary>
        /// Uses the same formula as the single heal, but with the rewardEventHealGroupMin/Max
        /// range. For example, min 4, max 12 and Quality 0.25 give 6, and a multiplier of 2 makes
        /// it 12.
        /// </summary>
        private int GetHeal()
        {
            if (overrideHeal)
            {
                return overridedHeal;
            }
            float f = (float)Mathf.Lerp(AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.rewardEventHealGroupMin, AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.rewardEventHealGroupMax, Quality);
            return Mathf.RoundToInt((float)((float)f * multiplier));
        }

        /// <summary>
        /// Always true, even when no unit is damaged; in that case GetTaskTrigger passes an empty
        /// list.
        /// </summary>
        public override bool CanReward()
        {
            return true;
        }

        public override ITaskDialogActionTrigger GetTaskTrigger()
        {
            // Unlike the single heal, there is no type constraint and no fallback here, so this
            // list can stay empty.
            List<INodeDestroyable> listCanHeal = new List<INodeDestroyable>();
            foreach (INodePlayable playable in DungeonManager.GetAllMechanicusPlayable())
            {
                if (!(playable is INodeDestroyable))
                {
                    continue;
                }
                if (SearchAllConstraints.Dead(playable))
                {
                    continue;
                }
                if (SearchINodeDestroyableConstraints.HasMaxHpHealth((INodeDestroyable)playable))
                {
                    continue;
                }
                listCanHeal.Add((INodeDestroyable)playable);
            }
            return new TaskEventActionRewardHealGroup(this, listCanHeal, GetHeal());
        }

        public override TYPE GetActionType()
        {
            return DungeonEventDialogAction.TYPE.BONUS;
        }
    }
}
