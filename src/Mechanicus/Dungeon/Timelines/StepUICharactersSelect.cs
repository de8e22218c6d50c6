/*
 * Timeline step that, on Start, asks the characters UI to select the playable node passed to its
 * constructor, which is stored read-only; Update always returns true.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUICharactersSelect : Step
	{
		private readonly INodePlayable nodePlayable;

		public StepUICharactersSelect(INodePlayable nodePlayable)
		{
			this.nodePlayable = nodePlayable;
		}

		public override void Start()
		{
			UIManager.GetUI<Mechanicus.Dungeon.UI.UICharacters>().Select(nodePlayable);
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
