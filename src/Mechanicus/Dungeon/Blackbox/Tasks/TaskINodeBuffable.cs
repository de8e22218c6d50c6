/*
 * Abstract base for instant tasks that act on one buffable node; subclasses pass that node through
 * the protected constructor, or set the field themselves.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public abstract class TaskINodeBuffable : Task, ITaskInstant
	{
		#region Attributs

		protected INodeBuffable nodeBuffable;

		#endregion

		#region Constructors

		protected TaskINodeBuffable()
		{
		}

		protected TaskINodeBuffable( INodeBuffable nodeBuffable )
		{
			this.nodeBuffable = nodeBuffable;
		}

		#endregion
	}
}
