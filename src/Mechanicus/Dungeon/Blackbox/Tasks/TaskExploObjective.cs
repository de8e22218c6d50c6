/*
 * Base for objective tasks. It stores the typed objective for subclasses to read, and its default
 * Execute ends at once.
 */
using System.Collections;
using Mechanicus.Data.Missions;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public abstract class TaskExploObjective<T> : Task where T : ObjectiveDungeon
	{
		protected T objective;
		
		protected TaskExploObjective(T objective)
		{
			this.objective = objective;
		}

		public override IEnumerator Execute()
		{
			yield break;
		}
	}
}
