/*
 * Grants a player tactical points, then runs the cognition gauge tutorial popup in the middle of
 * the screen, passing the saved tutorial entry for that gauge.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Saves;
using System.Collections;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskNodePlayerTacticalPointAdd : TaskItem<NodePlayer>, ITaskInstant, ITask
	{
		private readonly int points;

		public TaskNodePlayerTacticalPointAdd(NodePlayer nodePlayer, int points) : base(nodePlayer)
		{
			this.points = points;
		}

		public override IEnumerator Execute()
		{
			// Queued before the popup task runs, whatever the point count.
			AddAction(new ActionNodePlayerTacticalPointGain(item, points));
			yield return Execute(new TaskTutorialPopup(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoBattleCognitionGauge.messages, SaveManager.Get().dataArk.story.tutoBattleCognitionGauge, 0f));
		}
	}
}
