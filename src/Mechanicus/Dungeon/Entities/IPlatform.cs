using System.Collections.Generic;
using System.Threading.Tasks;
using Mechanicus.Dungeon.Blackbox.Tasks;
using UnityEngine;
using ZenveVik.PathFinding;

namespace Mechanicus.Dungeon.Entities
{
    /// <summary>
    /// Initialize and OnBattleInitialized are awaited as Task, while Activate returns an ITask;
    /// CanBeActivated is the check for Activate.
    /// </summary>
    public interface IPlatform
    {
        // =============== METHODS ================

        /// <summary>
        /// Executed before the start of combat.
        /// </summary>
        Task OnBattleInitialized();

        /// <summary>
        /// Executed during initialization.
        /// </summary>
        Task Initialize();

        bool CanBeActivated();

        ITask Activate();

        GameObject GetGameObject();

        List<Vector3> GetCoordinates();
        
        /// <summary>
        /// Returned as a list, so one platform can span several grid nodes.
        /// </summary>
        List<GridNode> GetGridNodes();

        Vector3 GetPosition();
    }
}
