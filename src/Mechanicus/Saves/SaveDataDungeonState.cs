/*
 * Stores the running state of a dungeon, such as the mission, the awake gauge, modifiers, current
 * event data and player nodes. SetDefaultValues nulls the single references and creates the lists
 * empty. It leaves cinematicData and deployment untouched, and DataLoaded does nothing.
 */
using System.Collections.Generic;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Saves
{
    public class SaveDataDungeonState : SaveData
    {
        [ShowInInspector]
        public Mission mission;

        public DungeonAwakeGauge dungeonAwakeGauge;

        public List<DungeonModifier> modifiers;

        /// <summary>
        /// Typed as object so that any event's payload fits; readers must cast it to the type they
        /// expect.
        /// </summary>
        public object dungeonEventData;

        public List<DungeonEventDialogAction> dungeonEventActionVictory;

        public List<SavedNode> players;

        public CinematicData cinematicData;

        public Deployment deployment;

        public override void SetDefaultValues()
        {
            mission = null;
            dungeonAwakeGauge = null;
            modifiers = new List<DungeonModifier>();
            dungeonEventData = null;
            dungeonEventActionVictory = new List<DungeonEventDialogAction>();
            players = new List<SavedNode>();
        }

        public override void DataLoaded()
        {

        }
    }
}
