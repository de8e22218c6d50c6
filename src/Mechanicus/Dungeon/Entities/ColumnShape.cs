/*
 * Declares an asset that holds a prefab for a column shape.
 */
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities {
    [CreateAssetMenu(menuName = "ColumnShape")]
    public class ColumnShape : SerializedScriptableObject {
        public GameObject prefabShape;
    }
}
