/*
 * Dungeon objective built around a list of specific dungeon events. It passes itself to one task
 * that sets up those events and to another that reports its state, and it uses its raw term as its
 * default name.
 */
using System;
using Mechanicus.Dungeon.Blackbox.Tasks;
using System.Collections.Generic;
using Sirenix.OdinInspector;
using Mechanicus.Data.DungeonEvents;

namespace Mechanicus.Data.Missions
{
	[Serializable]
	public class ObjectiveCompleteSpecificsEvents : ObjectiveDungeon
	{
		[AssetsOnly]
		public List<DungeonEvent> dungeonEvents;

		public override ITaskExploSetupEventObjective GetTaskEvent()
		{
			return new TaskExploEventCompleteSpecificsEvents(this);
		}

		public override STATE GetState()
		{
			ITaskExploObjectiveCheckState checkState = new TaskExploCompleteSpecificsEventsCheckState(this);

			return checkState.GetState();
		}

		protected override string GetDefaultTranslatedName()
		{
			return objectiveName;
		}
	}
}
