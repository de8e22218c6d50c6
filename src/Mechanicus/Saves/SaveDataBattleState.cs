/*
 * Holds a battle's turn state: turn count, turn entities, battle data and objectives.
 * SetDefaultValues sets the count to 0, empties both lists and clears battleData. It never touches
 * currentTurnEntity, which stays null on a new instance.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Level.Battles;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Saves
{
    public class SaveDataBattleState : SaveData
    {
        public int nbTurn;

        public List<ITurnEntity> turnEntities;

        public ITurnEntity currentTurnEntity;

        public BattleData battleData;

        public List<ObjectiveBattleData> dataObjectives;

        public override void SetDefaultValues()
        {
            nbTurn = 0;
            turnEntities = new List<ITurnEntity>();

            battleData = null;
            dataObjectives = new List<ObjectiveBattleData>();
        }

        public override void DataLoaded()
        {

        }
    }
}
