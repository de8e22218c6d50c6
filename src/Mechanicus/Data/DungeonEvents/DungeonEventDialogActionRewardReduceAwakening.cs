/*
 * Lowers the dungeon awakening through a TaskEventActionRewardReduceAwakening, using the amount
 * from GetAwakening. The action is offered only while the awakening gauge is not zero. The amount
 * is a fixed override or the decrease config range interpolated by Quality and scaled by
 * multiplier, and the action counts as a BONUS.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Utils.I2Localization;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Level;
using Sirenix.OdinInspector;
using System;
using UnityEngine;

namespace Mechanicus.Data.DungeonEvents
{
    [Serializable]
    public class DungeonEventDialogActionRewardReduceAwakening : DungeonEventDialogActionReward
    {
        [SerializeField]
        private bool overrideAwakening;

        [ShowIf("overrideAwakening", true)]
        [SerializeField]
        private int overridedAwakening;

        /// <summary>
        /// Sets the inherited priorityLevel to -10. This class does not override GetPriorityLevel,
        /// so that method comes from the base class.
        /// </summary>
        public DungeonEventDialogActionRewardReduceAwakening()
        {
            priorityLevel = -10;
        }
        protected override bool ShowQuality()
        {
            return !overrideAwakening;
        }

        protected override bool ShowMultiplier()
        {
            return !overrideAwakening;
        }

        protected override void AfterMultiplier()
        {
        }

        public override ITaskDialogActionTrigger GetTaskTrigger()
        {
            return new TaskEventActionRewardReduceAwakening(this, GetAwakening());
        }

        public override TYPE GetActionType()
        {
            return DungeonEventDialogAction.TYPE.BONUS;
        }

        /// <summary>
        /// Example: decrease min 1, max 5 and Quality 0.5 give 3, and a multiplier of 1 keeps it at
        /// 3. The override value is returned with no rounding or scaling.
        /// </summary>
        private int GetAwakening()
        {
            if (overrideAwakening)
            {
                return overridedAwakening;
            }
            float f = (float)Mathf.Lerp(AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.rewardEventAwakeningDecreaseMin, AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.rewardEventAwakeningDecreaseMax, Quality);
            return Mathf.RoundToInt((float)((float)f * multiplier));
        }

        /// <summary>
        /// Only an awakening value of exactly 0 blocks this reward.
        /// </summary>
        public override bool CanReward()
        {
            if (DungeonManager.dungeonAwakeGauge.GetAwakeValue() == 0)
            {
                return false;
            }
            return true;
        }
    }
}
