/*
 * Marker component: Room.Awake destroys every active GameObject under the room that carries one.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Level
{
    public class RoomAutoDelete : MonoBehaviour
    {
    }
}
