/*
 * Deactivates a node by first recording a deactivate action for it, then running the node's own
 * deactivate task, if it returns one, after handing that task the same node.
 */
using System.Collections;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskINodeAwakableDeactivate : TaskItem< INodeAwakable >
	{
		#region Constructors

		public TaskINodeAwakableDeactivate( INodeAwakable nodeAwakable ) : base( nodeAwakable )
		{
		}

		#endregion

		#region Methods

		public override IEnumerator Execute()
    {
			AddAction< ActionINodeAwakableDeactivate >( new ActionINodeAwakableDeactivate( item ) );

			ITaskINodeAwakable task = item.GetTaskDeactivate();
			if ( task == null )
				yield break;

			// The task must receive the node here, since its field stays empty otherwise.
			task.SetINodeAwakable( item );
			yield return Execute( task );
		}

		#endregion
	}
}
