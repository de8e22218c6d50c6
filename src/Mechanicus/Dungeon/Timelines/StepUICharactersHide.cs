/*
 * Timeline step that calls Hide on the characters UI when started; Update returns true on every
 * call, whatever deltaTime is.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUICharactersHide : Step
	{
		public override void Start()
		{
			UIManager.GetUI<Mechanicus.Dungeon.UI.UICharacters>().Hide();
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
