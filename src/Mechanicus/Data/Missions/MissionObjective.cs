/*
 * Pairs a mission's objective, built from a list of specific dungeon events, with the rewards
 * granted for it; both getters read completeSpecificsEvents directly.
 */
using System.Collections.Generic;
using Mechanicus.Data.DungeonEvents;
using Sirenix.OdinInspector;

namespace Mechanicus.Data.Missions
{
	public class MissionObjective
	{
		[BoxGroup("Objective"), HideLabel, HideReferenceObjectPicker]
		public ObjectiveCompleteSpecificsEvents completeSpecificsEvents;
		[BoxGroup("Objective")]
		public List<MissionReward> rewards = new List<MissionReward>();

		public ObjectiveDungeon GetObjective()
		{
			return completeSpecificsEvents;
		}
		public List<DungeonEvent> GetEvents()
		{
			return completeSpecificsEvents.dungeonEvents;
		}
	}
}
