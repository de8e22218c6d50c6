/*
 * Base task that keeps an awakable node cast to the subtype T, set by the constructor or by
 * SetINodeAwakable; its own Execute ends at once, so subclasses supply the behaviour.
 */
using System.Collections;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskINodeAwakable< T > : Task, ITaskINodeAwakable
		where T : class, INodeAwakable
	{
		#region Attributs

		protected T nodeAwakable;

		#endregion

		#region Constructors

		public TaskINodeAwakable()
		{
		}

		public TaskINodeAwakable( INodeAwakable nodeInteractive )
		{
			// The as cast leaves the field null when the node given is not a T.
			this.nodeAwakable = nodeInteractive as T;
		}

		#endregion

		#region Methods

		public override IEnumerator Execute()
    {
			yield break;
		}

		public virtual void SetINodeAwakable( INodeAwakable nodeInteractive )
		{
			this.nodeAwakable = nodeInteractive as T;
		}

		#endregion
	}
}
