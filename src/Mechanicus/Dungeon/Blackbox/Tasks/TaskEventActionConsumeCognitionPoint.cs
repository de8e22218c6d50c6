/*
 * Spends a fixed number of tactical points from the player's Mechanicus node. It is a plain Task
 * rather than a dialog action trigger, so it queues a single spend action and ends at once without
 * waiting on the timeline.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskEventActionConsumeCognitionPoint : Task
	{
		/*
		 * ATTRIBUTES.
		 */
		
		private int pointSpent;
		
		/*
		 * @CONSTRUCTOR
		 */
		
		public TaskEventActionConsumeCognitionPoint(int pointSpent)
		{
			this.pointSpent = pointSpent;
		}
		
		/*
		 * @OVERRIDE Task.
		 */
		
		public override IEnumerator Execute()
		{
			var mechanicus = DungeonManager.GetMechanicus();
			
			this.AddAction(new ActionNodePlayerTacticalPointSpend(mechanicus, null, pointSpent));

			yield break;
		}
	}
}
