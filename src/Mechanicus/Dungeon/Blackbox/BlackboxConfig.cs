namespace Mechanicus.Dungeon.Blackbox
{
    public static class BlackboxConfig
    {
        /// <summary>Parmétre utilisé dans les tâches.</summary>
        public enum PARAMS
        {
            /// <summary>
            /// Keys for the parameters that ITask.AddParam stores on a task.
            /// </summary>
            STEP_LAYER,
            STEP_SUB_LAYER,
        }
    }
}
