/*
 * A node with an awake flag and an awake level that supplies separate tasks for activation and
 * deactivation.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public interface INodeAwakable
    {
        bool IsAwake();

        void SetAwake(bool value);

        AWAKE_LEVEL GetAwakeLevel();

        ITaskINodeAwakable GetTaskActivate();
        
        ITaskINodeAwakable GetTaskDeactivate();
    }
}
