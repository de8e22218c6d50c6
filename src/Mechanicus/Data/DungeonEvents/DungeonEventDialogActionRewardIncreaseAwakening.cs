/*
 * Raises the dungeon awakening through a TaskEventActionRewardIncreaseAwakening, using the amount
 * from GetAwakening. That amount is a fixed override or the increase config range interpolated by
 * Quality and scaled by multiplier. The action is always available and reports itself as a MALUS.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Utils.I2Localization;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Sirenix.OdinInspector;
using System;
using UnityEngine;

namespace Mechanicus.Data.DungeonEvents
{
    [Serializable]
    public class DungeonEventDialogActionRewardIncreaseAwakening : DungeonEventDialogActionReward
    {
        [SerializeField]
        private bool overrideAwakening;

        [ShowIf("overrideAwakening", true)]
        [SerializeField]
        private int overridedAwakening;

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

        public override int GetPriorityLevel()
        {
            return -40;
        }
        public override bool CanReward()
        {
            return true;
        }
        /// <summary>
        /// Example: with increase min 2, max 6 and Quality 1, Lerp gives 6, and a multiplier of 0.5
        /// makes it RoundToInt(3) = 3. With overrideAwakening set, overridedAwakening is returned
        /// unchanged.
        /// </summary>
        private int GetAwakening()
        {
            if (overrideAwakening)
            {
                return overridedAwakening;
            }
            float f = (float)Mathf.Lerp(AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.rewardEventAwakeningIncreaseMin, AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.rewardEventAwakeningIncreaseMax, Quality);
            return Mathf.RoundToInt((float)((float)f * multiplier));
        }

        public override ITaskDialogActionTrigger GetTaskTrigger()
        {
            return new TaskEventActionRewardIncreaseAwakening(this, GetAwakening());
        }

        public override TYPE GetActionType()
        {
            return DungeonEventDialogAction.TYPE.MALUS;
        }
    }
}
