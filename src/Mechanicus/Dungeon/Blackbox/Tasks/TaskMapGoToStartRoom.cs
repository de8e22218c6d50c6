/*
 * Places the player in the mission's start room. It sends the player to the room and queues a
 * camera-centre step on the room with a 2.0 argument. On the first visit only, it also queues the
 * mission intro.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskMapGoToStartRoom : TaskItem<Map>
	{
		Vector2 roomPosition;

		public TaskMapGoToStartRoom(Map map, Vector2 roomPosition) : base(map)
		{
			this.roomPosition = roomPosition;
		}

		public override IEnumerator Execute()
		{
			AddAction(new ActionNodePlayerGoToRoom(DungeonManager.GetMechanicus(), roomPosition, true));
			AppendStep(new StepCameraCenter(DungeonManager.engine3D.containerCamera, DungeonManager.map.GetRoom(roomPosition).transform.position, 2.0f));

			// The intro block runs only while missionIntroSeen is false. The game effect applied
			// after the title marks it as seen, so later calls skip the dialog and the title.
			if (!DungeonManager.GetMechanicus().data.missionIntroSeen)
			{
				// The story dialog step is added only when the mission has map dialog lines. The
				// title is shown either way, on the same INTERACTIVE_1 layer.
				if (DungeonManager.mission.mapDialog.Count > 0)
				{
					AppendStep(new StepUIStoryMainShow(DungeonManager.mission.mapDialog), TimelineConfig.LAYER.INTERACTIVE_1);
				}
				yield return Execute(new TaskExploShowMissionTitle().SetStepLayer(TimelineConfig.LAYER.INTERACTIVE_1));
				Apply(new GameEffectNodePlayerMissionIntroSeen(DungeonManager.GetMechanicus()));
			}
		}
	}
}
