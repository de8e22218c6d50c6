/*
 * Base for exploration objectives, which count as started straight away and each supply a task
 * that sets up their event.
 */
using System;
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Data.Missions
{
	[Serializable]
	public abstract class ObjectiveDungeon : Objective
	{
		public abstract ITaskExploSetupEventObjective GetTaskEvent();

		protected ObjectiveDungeon() { }

        public override bool IsStarted()
        {
            return true;
        }
    }
}
