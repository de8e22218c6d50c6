/*
 * Enums that classify subtasks and attack kinds; in both, NONE comes first and so equals zero,
 * which is the default value of an unset field.
 */
namespace Mechanicus.Dungeon.Config
{
    public static class TaskConfig
    {
        public enum SUBTASK_TYPE
        {
            NONE,
            CONTROL,
            INTERACT,
            SKILL,
            ACTION,
            UI,
            CAMERA,
            NOOSPHERE
        }

        public enum TASK_ATTACK_TYPE
        {
            NONE,
            NORMAL,
            OPPORTUNITY,
            COUNTER_ATTACK,
            SPECIAL,
        }
    }
}
