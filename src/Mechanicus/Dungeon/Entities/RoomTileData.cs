/*
 * Holds the saved state of one room tile: its shape, positions, room data, template, type, event
 * and glyphs. Links to live objects are converted around serialization. Before saving, objectives
 * become Guids and node events become SavedNodeDungeonEvent entries. After loading, each Guid is
 * resolved back to an objective by asking every Mission returned by SaveDataBaseObject.Gets, and
 * the node event lists start out empty. Setup creates the lists and the dictionary for a new tile.
 */
using System;
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Data.Missions;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using UnityEngine;
using System.Runtime.Serialization;

namespace Mechanicus.Dungeon.Entities
{
    [Serializable]
    public sealed class RoomTileData
    {
        public RoomShape roomShape;

        public Vector2 basePosition;

        public Vector2 position;

        [ShowInInspector]
        public RoomData roomData;

        public RoomTemplateData.TEMPLATE template;

        public Room.TYPE roomType;

        public bool revealEvent;

        public DungeonEvent dungeonEvent;

        public List<Glyph> glyphs;

        /// <summary>
        /// The serializer skips these live node events; savedNodeEvent carries their saved form
        /// instead.
        /// </summary>
        [NonSerialized]
        public List<INodeDungeonEvent> nodeEvents;
        public List<SavedNodeDungeonEvent> savedNodeEvent;

        [NonSerialized]
        public List<INodeDungeonEventDoor> nodeEventsDoor;
        public List<SavedNodeDungeonEvent> savedNodeEventsDoor;

        [NonSerialized]
        [ShowInInspector]
        public Dictionary<DungeonEvent, Objective> eventByObjectives;

        /// <summary>
        /// This is the serialized form of eventByObjectives. It is keyed by the same events but
        /// holds objective Guids.
        /// </summary>
        [SerializeField]
        private Dictionary<DungeonEvent, Guid> eventByObjectivesGuid;

        [OnSerializing]
        internal void OnSerializingMethod(StreamingContext context)
        {
            // The map is rebuilt from scratch on every save, so it mirrors eventByObjectives
            // exactly. Pairs whose objective is null are dropped.
            eventByObjectivesGuid = new Dictionary<DungeonEvent, Guid>();
            if (eventByObjectives != null)
                foreach (var pair in eventByObjectives)
                    if (pair.Value != null)
                        eventByObjectivesGuid.Add(pair.Key, pair.Value.GetGuid());

            savedNodeEvent = new List<SavedNodeDungeonEvent>();
            if (nodeEvents != null)
                foreach (var nodeEvent in nodeEvents)
                    savedNodeEvent.Add(SavedNodeDungeonEvent.Get(nodeEvent));

            savedNodeEventsDoor = new List<SavedNodeDungeonEvent>();
            if (nodeEventsDoor != null)
                foreach (var nodeEvent in nodeEventsDoor)
                    savedNodeEventsDoor.Add(SavedNodeDungeonEvent.Get(nodeEvent));
        }

        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            eventByObjectives = new Dictionary<DungeonEvent, Objective>();
            foreach (var pair in eventByObjectivesGuid)
            {
                Objective objective = null;
                // The first mission that knows the Guid wins. If no mission knows it, the event is
                // still added with a null objective.
                foreach (var mission in SaveDataBaseObject.Gets<Mission>())
                {
                    objective = mission.GetObjective(pair.Value);
                    if (objective != null)
                        break;
                }
                eventByObjectives.Add(pair.Key, objective);
            }

            // Node events are not rebuilt here. These lists are only created empty, and
            // savedNodeEvent and savedNodeEventsDoor stay as loaded.
            nodeEvents = new List<INodeDungeonEvent>();
            nodeEventsDoor = new List<INodeDungeonEventDoor>();

        }

        public void Setup(Vector2 position, Vector2 basePosition, RoomShape roomShape)
        {
            this.basePosition = basePosition;
            this.position = position;
            this.roomShape = roomShape;

            nodeEvents = new List<INodeDungeonEvent>();
            nodeEventsDoor = new List<INodeDungeonEventDoor>();

            eventByObjectives = new Dictionary<DungeonEvent, Objective>();
            glyphs = new List<Glyph>();
         
        }
    }
}
