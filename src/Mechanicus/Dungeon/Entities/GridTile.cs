/*
 * Empty component type that MapLibrary references for grid tiles and bridge pieces.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public sealed class GridTile : MonoBehaviour
    {
    }
}
