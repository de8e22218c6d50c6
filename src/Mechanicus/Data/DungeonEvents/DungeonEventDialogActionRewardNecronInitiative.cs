/*
 * Offers a turn-order change only while SearchNodePlayerConstraints.GetInitiative reports 0. It
 * maps the chosen INITIATIVE value to the number passed to TaskEventActionRewardNecronInitiative.
 * Nothing here reads Quality or multiplier, so ShowQuality and ShowMultiplier return false.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Utils.I2Localization;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Helpers;
using System;
using UnityEngine;

namespace Mechanicus.Data.DungeonEvents
{
    [Serializable]
    public class DungeonEventDialogActionRewardNecronInitiative : DungeonEventDialogActionReward
    {
        public INITIATIVE initiative;

        public override int GetPriorityLevel()
        {
            return -10;
        }
        protected override bool ShowQuality()
        {
            return false;
        }
        protected override bool ShowMultiplier()
        {
            return false;
        }
        /// <summary>
        /// Any nonzero initiative, positive or negative, makes this action unavailable.
        /// </summary>
        public override bool CanReward()
        {
            int playerInitiative = SearchNodePlayerConstraints.GetInitiative();
            if (playerInitiative == 0) return true;
            return false;
        }

        public override ITaskDialogActionTrigger GetTaskTrigger()
        {
            // NECRON_FIRST maps to 1 and MECHANICUS_FIRST to -1; DEFAULT, or any other value, maps
            // to 0.
            switch (initiative)
            {
                case INITIATIVE.NECRON_FIRST:
                    return new TaskEventActionRewardNecronInitiative(this, 1);
                case INITIATIVE.MECHANICUS_FIRST:
                    return new TaskEventActionRewardNecronInitiative(this, -1);
                default:
                    return new TaskEventActionRewardNecronInitiative(this, 0);
            }
        }

        public override TYPE GetActionType()
        {
            return DungeonEventDialogAction.TYPE.MALUS;
        }

        public enum INITIATIVE
        {
            DEFAULT,
            NECRON_FIRST,
            MECHANICUS_FIRST
        }
    }
}
