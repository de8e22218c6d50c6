/*
 * Records a list of dialog actions as the victory actions of a dungeon event fight through a
 * single game effect; no steps are queued.
 */
using Mechanicus.Saves;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionDungeonEventFight : ActionItem<INodeDungeonEvent>
    {
        /// <summary>
        /// Passed as-is to the victory set effect; the event node given to the base is not read in
        /// this class.
        /// </summary>
        private List<DungeonEventDialogAction> actions;
        public ActionDungeonEventFight( INodeDungeonEvent nodeEvent , List<DungeonEventDialogAction > actions) : base(nodeEvent) {
            this.actions = actions;
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectDungeonEventActionVictorySet(actions));
        }

        public override void ManageSteps()
        {
           
        }
    }
}
