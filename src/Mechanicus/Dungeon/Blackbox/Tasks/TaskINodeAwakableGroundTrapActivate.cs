/*
 * Queues one timeline step that activates the ground trap held in nodeAwakable; Execute yields
 * nothing itself and ends right after appending the step.
 */
using System.Collections;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskINodeAwakableGroundTrapActivate : TaskINodeAwakable< AreaTriggerGroundTrap >
	{
		#region Methods

		public override IEnumerator Execute()
    {
			AppendStep( new StepAreaTriggerGroundTrapActivate( nodeAwakable ) );
			yield break;
		}

		#endregion
	}
}
