/*
 * A dungeon event set up with two room positions, each of which it returns.
 */
using JetBrains.Annotations;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public interface INodeDungeonEventDoor : INodeDungeonEvent
    {
        void Setup(Vector2 room1, Vector2 room2);

        Vector2 GetRoom1();

        Vector2 GetRoom2();
    }
}
