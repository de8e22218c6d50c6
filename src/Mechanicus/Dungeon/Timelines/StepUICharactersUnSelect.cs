/*
 * Timeline step that, on Start, asks the characters UI to unselect the playable node passed to its
 * constructor, mirroring the select step; Update always returns true on every call.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUICharactersUnSelect : Step
	{
		private readonly INodePlayable nodePlayable;

		public StepUICharactersUnSelect(INodePlayable nodePlayable)
		{
			this.nodePlayable = nodePlayable;
		}

		public override void Start()
		{
			UIManager.GetUI<Mechanicus.Dungeon.UI.UICharacters>().UnSelect(nodePlayable);
		}

		public override bool Update(float deltaTime)
		{
			return true;
		}

		public override void End()
		{
		}
	}
}
