/*
 * Declares an asset that pairs a list of 2D cell positions with a prefab for a room shape.
 */
using System.Collections.Generic;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities {
    [CreateAssetMenu(menuName = "RoomShape")]
    public class RoomShape : SerializedScriptableObject{
        public List<Vector2> cells;
        public GameObject prefabShape;
    }
}
