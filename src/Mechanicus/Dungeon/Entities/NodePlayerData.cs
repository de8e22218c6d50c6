/*
 * Holds one player's per-node state: attributes, buffs, points, visited rooms, statistics, mission
 * flags and a set of rooms already encountered. Init rebuilds the containers and starts statistics
 * only for Mechanicus players, while Inject carries runtime-only fields from the live data into a
 * freshly loaded copy.
 */
using System.Collections.Generic;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    [System.Serializable]
    public class NodePlayerData : ISavedInjectable
    {
        public Player player;
        public AttributeModifierContainer attributes;
        public BuffContainer buffs;
        public int tacticalPoint;
        public int resourceData;
    
        /// <summary>
        /// Not serialized, so a loaded copy lacks these; Inject copies them from the previous data.
        /// </summary>
        [System.NonSerialized] public HashSet<GridNode> mainNoosphereRange;
        [System.NonSerialized] public HashSet<GridNode> weakNoosphereRange;
        public HashSet<Vector2> visitedRooms;
        public Vector2 room;
        [System.NonSerialized] public INodeBuffable flayedOnesTarget;
        public bool missionEnded;
        
        public StatsContainer statistics;

        public bool missionIntroSeen;
        public bool missionStayAfterCompletion;
        public int necronInitiativeInNextBattle;

        /// <summary>
        /// Created lazily by AddRoomEncounter, so both accessors handle null; because it is a set,
        /// adding a room twice keeps one entry.
        /// </summary>
        [SerializeField] private HashSet<RoomData> roomEncounters;

        void ISavedInjectable.Inject(ISavedInjectable oldObj, ISavedInjectable newObj)
        {
            var oldData = oldObj as NodePlayerData;
            if (oldData == null)
            {
                return;
            }
            
            var newData = newObj as NodePlayerData;
            if (newData == null)
            {
                return;
            }

            newData.mainNoosphereRange = oldData.mainNoosphereRange;
            newData.weakNoosphereRange = oldData.weakNoosphereRange;
            newData.flayedOnesTarget = oldData.flayedOnesTarget;

            // Ends the old statistics' listening before the new container takes over its player.
            if (oldData.statistics != null)
            {
                oldData.statistics.EndListen();
            }
            
            newData.statistics.SetPlayer(oldData.player);
        }

        public void Init(NodePlayer nodePlayer)
        {
            // Every call replaces the containers, discarding earlier attributes, buffs, visited
            // rooms and statistics.
            attributes = new AttributeModifierContainer();
            attributes.CacheData();
        
            buffs = new BuffContainer();
            
            mainNoosphereRange = new HashSet<GridNode>();
            weakNoosphereRange = new HashSet<GridNode>();
            visitedRooms = new HashSet<Vector2>();

            statistics = new StatsContainer();

            // player must be assigned before Init, because its faction decides whether statistics
            // listen.
            if (player.Faction.type == Faction.TYPE.MECHANICUS)
            {
                statistics.SetPlayer(nodePlayer.GetPlayer());
                statistics.StartListen();
            }
        }

        public void AddRoomEncounter(RoomData roomData)
        {
            if (roomEncounters == null)
            {
                roomEncounters = new HashSet<RoomData>();
            }
            roomEncounters.Add(roomData);
        }

        public bool HasEncounterRoom(RoomData roomData)
        {
            if (roomEncounters == null)
            {
                // No encounters recorded yet counts as not encountered.
                return false;
            }

            return roomEncounters.Contains(roomData);
        }
    }
}
