using System;
using System.Collections.Generic;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Data.Missions
{
	/// <summary>
	/// Dungeon objective met once enough cognition has been taken; TaskDungeonObjectivesRefresh
	/// gives it the cognition gained so far through SetMax. It places no event on the map.
	/// </summary>
	[Serializable]
	public class Objective_COGNITION_TAKEN : ObjectiveDungeon
	{
		public int nbCognition;

		private int max;

		public void SetMax(int max)
		{
			this.max = max;
		}

		public override ITaskExploSetupEventObjective GetTaskEvent()
		{
			return new TaskExploEventCustomEvents(new List<DungeonEvent>());
		}

		public override STATE GetState()
		{
			return max >= nbCognition ? STATE.SUCCESS : STATE.IN_PROGRESS;
		}

		protected override string GetDefaultTranslatedName()
		{
			return objectiveName;
		}
	}
}
