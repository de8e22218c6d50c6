/*
 * Contract for player-linked nodes that can be triggered. Each lifecycle stage (initialize,
 * post-scan launch, execute, enable, disable) is handed out as a task. Execution is gated by
 * conditions and by an execution count with a maximum. Execution can fire on its own when the
 * awake gauge rises, when a room is entered, or on a turn schedule.
 */
using System;
using System.Collections.Generic;
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Dungeon.Entities
{
    public interface INodeInteractive : INodePlayer
    {
        // =============== METHODS ================

        bool IsActive();

        /// <summary>
        /// The new modifier hides a same-named Disable from a base interface, so code holding an
        /// INodeInteractive reads and writes this property.
        /// </summary>
        new bool Disable { get; set; }

        ITaskINodeInteractive GetTaskInitialize();

        ITaskINodeInteractive GetTaskLaunchPostAScan();

        ITaskINodeInteractive GetTaskExecute();

        ITaskINodeInteractive GetTaskEnable();

        ITaskINodeInteractive GetTaskDisable();

        /// <summary>
        /// Returns a predicate rather than a bool, so the caller applies it to the interactive
        /// being tested.
        /// </summary>
        Func<INodeInteractive, bool> CanExecute();

        bool CanDisable();

        bool AutoExecuteWhenAwakeGaugeIncreased();

        bool HasAutoExecuteWhenAwakeGaugeIncreased { get; set; }

        bool AutoExecuteWhenEnterRoom();

        bool HasAutoExecuteWhenEnterRoom { get; set; }

        int NbFullTurnSinceAwake { get; set; }

        int GetAutoExecuteEveryXTurn();

        IEnumerable<int> GetAutoExecuteAtTurns();

        int GetMaxExecution();

        int GetCurrentExecution();

        void IncreaseCurrentExecution();

        /// <summary>
        /// Nullable, so an implementation can return null when it gives no rotation.
        /// </summary>
        float? GetCameraRotation();

        bool CenterOnNodeWhenExecuted();

        bool CanBeTriggeredSimultaneously();

        bool NeedEnableOnFirstExecution();

        /// <summary>No interactive defines a look here, so TaskBattleStart plays none.</summary>
        bool HasLook() => false;
    }
}
