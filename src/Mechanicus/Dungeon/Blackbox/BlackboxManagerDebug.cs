/*
 * Static handlers for the debug console commands registered in BlackboxManager.Awake; each returns
 * the text the console shows. Most read state from the blackbox, input manager, timeline or one of
 * the search factories and format it one entry per line.
 */
using JetBrains.Annotations;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox
{
    public static class BlackboxManagerDebug
    {
        /// <summary>
        /// Triggers a save of type REPORT as a side effect and returns an empty string as its
        /// console text.
        /// </summary>
        public static string ReportSave()
        {
            TaskSaveGame.Save(Mechanicus.Saves.SaveState.Data.TYPE.REPORT, -1000);
            return string.Empty;
        }

        public static string LogInputManager()
        {
            return ZenveVik.Inputs.InputManager.ContextsToString();
        }

        public static string LogSteps()
        {
            return BlackboxManager.timeline.LogSteps();
        }

        public static string LogTasks()
        {
            return BlackboxManager.LogTasks();
        }

        /// <summary>
        /// Lists every object from the factory's GetAll via ToString, one per line under a header
        /// naming the call; the three methods below follow the same pattern.
        /// </summary>
        public static string LogSearchINodeBuffableFactory()
        {
            string log = "SearchINodeBuffableFactory.GetAll()" + "\n";

            foreach (var node in SearchINodeBuffableFactory.GetAll())
            {
                log = log + node + "\n";
            }

            return log;
        }

        public static string LogSearchINodeDestroyableFactory()
        {
            string log = "SearchINodeDestroyableFactory.GetAll()" + "\n";

            foreach (var node in SearchINodeDestroyableFactory.GetAll())
            {
                log = log + node + "\n";
            }

            return log;
        }

        public static string LogSearchINodeSkillableFactory()
        {
            string log = "SearchINodeSkillableFactory.GetAll()" + "\n";

            foreach (var node in SearchINodeSkillableFactory.GetAll())
            {
                log = log + node + "\n";
            }

            return log;
        }

        public static string LogSearchNodeFactory()
        {
            string log = "SearchNodeFactory.GetAll()" + "\n";

            foreach (var node in SearchNodeFactory.GetAll())
            {
                log = log + node + "\n";
            }

            return log;
        }
        /// <summary>
        /// Backs the "Blackbox Routines" command by returning the runner's trace dump.
        /// </summary>
        public static string LogBlackboxRoutineStacktrace()
        {
            return BlackboxManager.LogBlackboxRoutine();
        }
    }
}
