/*
 * Produces a TaskEventActionRewardResetAwakening that carries only this action and no amount. The
 * action is always available and counts as a BONUS, and ShowQuality and ShowMultiplier return
 * false because no amount is computed.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Utils.I2Localization;
using Mechanicus.Dungeon.Blackbox.Tasks;
using System;

namespace Mechanicus.Data.DungeonEvents
{
    [Serializable]
    public class DungeonEventDialogActionRewardResetAwakening : DungeonEventDialogActionReward
    {
        public DungeonEventDialogActionRewardResetAwakening()
        {
        }
        protected override bool ShowQuality()
        {
            return false;
        }

        protected override bool ShowMultiplier()
        {
            return false;
        }

        public override ITaskDialogActionTrigger GetTaskTrigger()
        {
            return new TaskEventActionRewardResetAwakening(this);
        }

        public override TYPE GetActionType()
        {
            return DungeonEventDialogAction.TYPE.BONUS;
        }
        /// <summary>
        /// Unlike the reduce reward, this does not check whether the awakening gauge is already 0.
        /// </summary>
        public override bool CanReward()
        {
            return true;
        }
    }
}
