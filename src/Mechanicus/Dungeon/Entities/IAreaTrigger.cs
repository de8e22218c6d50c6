using ZenveVik.PathFinding;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    /// <summary>
    /// An area that can be triggered, with flags for run-once and live state.
    /// </summary>
    public interface IAreaTrigger
    {
        /// <summary>
        /// Return the player triggerable on this area.
        /// </summary>
        IEnumerable<Player> GetPlayerTriggerables();

        bool IsTriggered { get; set; }

        bool IsActive { get; set; }

        bool HasSomethingToTrigger();

        /// <summary>
        /// When true, the area should fire only one time.
        /// </summary>
        bool TriggerOnlyOnce();

        bool TriggeredWhenAldreadyOnArea();

        AWAKE_LEVEL GetAwakeLevel();

        /// <summary>
        /// Returns the task to run when the area is triggered.
        /// </summary>
        ITaskIAreaTrigger Trigger();

        GameObject GetGameObject();

        List<Vector3> GetCoordinates();

        List<GridNode> GetGridNodes();

        Vector3 Position { get; set; }

        Vector3 BasePosition { get; }

        AreaTriggerInfo GetInfo();

        bool IsShown();
        
        /// <summary>
        /// True if it should stop player movement when triggered.
        /// </summary>
        bool StopMove();
        
        /// <summary>
        /// Only for NecronActivity
        /// </summary>
        bool ActiveNecronActivityUI();
    }
}
