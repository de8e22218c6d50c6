namespace Mechanicus.Dungeon.Blackbox
{
    /// <summary>
    /// A member of the turn order; it supplies the tasks to run at the begin, middle and end of its
    /// turn.
    /// </summary>
    public interface ITurnEntity
    {
        void Load();

        bool IsExecuted { get; set; }

        /// <summary>Get the number of execution for this entity.</summary>
        int GetNbExecution();

        /// <summary>Execute the task of this entity.</summary>
        void Execute();

        /// <summary>The initiative for a given number of execution, max by default.</summary>
        int GetInitiative(int nbExecution = int.MaxValue);

        /// <summary>
        /// IsDelayed and DelayIndex together record where a delayed entity sits in the order.
        /// </summary>
        bool IsDelayed { get; set; }

        int DelayIndex { get; set; }

        /// <summary>True if you can use this entity, False if you should skip it when reached.</summary>
        bool CanExecute(int offsetExecution);

        Task GetTaskBegin();

        /// <summary>Returns the task to execute in your turn.</summary>
        Task GetTask();

        Task GetTaskEnd();

        bool DisplayInTimeline();
    }
}
