/*
 * Gives followers a container transform plus an offset and look-at target per index, so each
 * follower gets its own slot.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public interface INodeServoskullFollowable : INodePlayer
    {
        // =============== METHODS ================

        Transform GetContainer();

        Vector3 GetOffset(int index);

        Transform GetLookAtTarget(int index);
    }
}
