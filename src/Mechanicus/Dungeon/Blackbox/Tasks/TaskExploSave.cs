/*
 * Writes the live exploration state into a SaveState and passes it to SaveManager.Save under the
 * dungeon data tag. A null save returns at once. Otherwise dataDungeon is replaced with fresh
 * default data before anything is added. Outside ROOM test mode it records the map, mission,
 * event, cinematic and deployment. In ROOM test mode it only stores the config's first mission. In
 * both modes it then records the awake gauge, modifiers, players, Mechanicus entities and
 * canticles.
 */
using UnityEngine;

using ZenveVik.AssetLibrary;
using Mechanicus.Config;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;
using Mechanicus.Dungeon.UI;
using Mechanicus.Dungeon.Data;
using Mechanicus.Data.Canticles;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public static class TaskExploSave
    {
        public static void Save(SaveState save, SaveState.Data.TYPE type, int? saveIndex)
        {
            // A null save returns before anything is logged or written.
            if (save == null) return;

            Debug.Log("Save exploration");

            // Reset dungeon data to add new data
            save.dataDungeon = SaveDataDungeon.GetDefault();

            if (DungeonManager.testMod != DungeonManager.TEST_MOD.ROOM)
            {
                #region Save Map
                save.dataDungeon.map.bounds = DungeonManager.map.bounds;
                // The rooms, connections and start room are stored as room tile data or
                // connections. They are added to the collections of the freshly created default
                // data, not to the previous save's collections.
                foreach (RoomTile room in DungeonManager.map.GetRoomTiles())
                    save.dataDungeon.map.rooms.Add(room.GetRoomTileData());

                foreach (RoomConnection roomConnection in DungeonManager.map.GetRoomConnections())
                    save.dataDungeon.map.roomConnections.Add(roomConnection);

                save.dataDungeon.map.startRoom = DungeonManager.map.GetStartRoom().GetRoomTileData();
                #endregion

                #region Mission
                save.dataDungeon.state.mission = DungeonManager.mission;
                #endregion

                #region Event
                // The event data is set to null first, so a save with no current event records
                // null. The victory action is stored whether or not an event exists.
                save.dataDungeon.state.dungeonEventData = null;
                if (DungeonManager.dungeonEvent != null)
                    save.dataDungeon.state.dungeonEventData = DungeonManager.dungeonEvent.Data;
                save.dataDungeon.state.dungeonEventActionVictory = DungeonManager.dungeonEventActionVictory;
                #endregion

                #region Cinematic
                // Without a cinematic, cinematicData keeps whatever SaveDataDungeon.GetDefault
                // provided.
                if (DungeonManager.cinematic != null)
                    save.dataDungeon.state.cinematicData = DungeonManager.cinematic.data;
                #endregion

                #region Deployment
                save.dataDungeon.state.deployment = SaveManager.Get().dataArk.currentDeployment;
                #endregion

            }
            else 
            {
                // In ROOM test mode, the mission comes from the game config's first mission rather
                // than DungeonManager.mission.
                save.dataDungeon.state.mission = GameConfig.GetMissionConfig().GetFirstMission();
            }
            

            #region State
            save.dataDungeon.state.dungeonAwakeGauge = DungeonManager.dungeonAwakeGauge;
            save.dataDungeon.state.modifiers = DungeonManager.GetModifiers();
            #endregion


            #region Players save
            foreach (NodePlayer player in DungeonManager.players)
            {
                // TaskSaveNodeData.Save runs before SavedNode.Get for each player, so the saved
                // node is taken after the node's data has been written.
                TaskSaveNodeData.Save(player);
                save.dataDungeon.state.players.Add(SavedNode.Get(player));
            }
            #endregion

            #region MechanicusEntities save
            // Each playable entity is saved the same way as the players. Its node is stored with
            // the GUID from its UniqueId and with its entity.
            foreach (INodePlayable entity in DungeonManager.GetAllMechanicusPlayable())
            {
                // Save node data
                TaskSaveNodeData.Save(entity);

                // Add node to save
                save.dataDungeon.team.mechanicusNodes.Add(SavedNode.Get(entity.Get().UniqueId.GetGuid(), entity.GetEntity(), entity));
            }
            #endregion

            #region Canticles save
            save.dataDungeon.team.canticles = DungeonManager.canticles;
            save.dataDungeon.team.canticlesUsed = DungeonManager.canticlesUsed;
            #endregion
            
            // The save is written with the DUNGEON data tag, the given save type and the optional
            // slot index.
            SaveManager.Save(save, SaveState.SAVE_DATA.DUNGEON, type, saveIndex);
        }
    }
}
