/*
 * Activates a node by first recording an activate action for it, then running the node's own
 * activate task, if it returns one, after handing that task the same node.
 */
using System.Collections;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskINodeAwakableActivate : TaskItem< INodeAwakable >
	{
		#region Constructors

		public TaskINodeAwakableActivate( INodeAwakable nodeAwakable ) : base( nodeAwakable )
		{
		}

		#endregion

		#region Methods

		public override IEnumerator Execute()
    {
			AddAction< ActionINodeAwakableActivate >( new ActionINodeAwakableActivate( item ) );

			ITaskINodeAwakable task = item.GetTaskActivate();
			if ( task == null )
				yield break;

			// The task must receive the node here, since its field stays empty otherwise.
			task.SetINodeAwakable( item );
			yield return Execute( task );
		}

		#endregion
	}
}
