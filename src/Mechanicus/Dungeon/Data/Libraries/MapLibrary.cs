/*
 * Holds the tile assets and shapes used to build dungeon maps and hands out random picks from its
 * lists. Unity's serialization callbacks are routed to Odin, so fields Unity cannot store itself,
 * such as the two-dimensional pattern array, are kept in serializationData and restored after
 * load.
 */
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Entities;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Mechanicus.Dungeon.Data.Libraries
{
    [ScriptExecution(-9999)]
    public class MapLibrary : AssetLibrary, ISerializationCallbackReceiver, ISupportsPrefabSerialization
    {
        /// <summary>
        /// Odin writes the fields Unity cannot serialize here before Unity saves, and reads them
        /// back after Unity loads.
        /// </summary>
        [HideInInspector]
        [SerializeField]
        [ExcludeDataFromInspector]
        private SerializationData serializationData;
        
        public List<GridTile> gridTiles;
        public RoomTile roomTile;
        public RoadTile roadLine;
        public RoadTile roadCorner;
        [SerializeField] private List<RoomShape> roomShapes;
        [SerializeField] private List<ColumnShape> columnShapes;

        public GridTile prBridgeStart;
        public GridTile prBridgeMiddle;
        public GridTile prBridgeBroken;
        public GridTile prBridgeEnd;

        [TableMatrix(DrawElementMethod = "DrawColoredEnumElement", ResizableColumns = false, HideColumnIndices = true, HideRowIndices = true, SquareCells = true)]
        [HorizontalGroup(Width = 150, Title = "Pattern")]
        public bool[,] pattern = new bool[16, 16];

        SerializationData ISupportsPrefabSerialization.SerializationData { get => serializationData; set => serializationData = value; }
        
        void ISerializationCallbackReceiver.OnAfterDeserialize()
        {
            UnitySerializationUtility.DeserializeUnityObject(this, ref serializationData);
        }

        void ISerializationCallbackReceiver.OnBeforeSerialize()
        {
            UnitySerializationUtility.SerializeUnityObject(this, ref serializationData);
        }

        /// <summary>
        /// Unity's integer Random.Range excludes the upper bound, so with three tiles the index is
        /// 0, 1 or 2; the list must not be empty.
        /// </summary>
        public GridTile GetRandomGridTile()
        {
            return gridTiles[Random.Range(0, gridTiles.Count)];
        }
        
        public RoomShape GetRandomRoomShape()
        {
            return roomShapes[Random.Range(0, roomShapes.Count)];
        }
        
        public ColumnShape GetRandomColumnShape()
        {
            return columnShapes[Random.Range(0, columnShapes.Count)];
        }
    }
}
