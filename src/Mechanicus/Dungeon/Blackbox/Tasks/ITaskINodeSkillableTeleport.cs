/*
 * A task given a destination as a Vector3 position.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public interface ITaskINodeSkillableTeleport : ITask
    {
        void SetDestination(Vector3 position);
    }
}
