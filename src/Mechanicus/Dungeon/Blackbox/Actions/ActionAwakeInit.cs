/*
 * Sets the dungeon awakening gauge to a given level by applying a single game effect, with no
 * visual or sound steps queued, so the change is state-only.
 */
using Mechanicus.Dungeon.Helpers;
using System;
using Mechanicus.Saves;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionAwakeInit : Action
    {
        /// <summary>
        /// Handed unchanged to the set effect; no range check is made here.
        /// </summary>
        private int awakeLevel;
        public ActionAwakeInit(int awakeLevel)
        {
            this.awakeLevel = awakeLevel;
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectDungeonAwakeSet(awakeLevel));
        }

        public override void ManageSteps()
        {

        }
    }
}
