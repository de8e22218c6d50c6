/*
 * Timeline step whose Update returns true on every call, whatever deltaTime is.
 */
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUICharactersShow : Step
	{
		public override void Start()
		{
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
