/*
 * Timeline step that keeps the playable node handed to its constructor in a read-only field; its
 * Update returns true on every call, whatever deltaTime is.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Timelines
{
	public class StepUICharactersRefresh : Step
	{
		private readonly INodePlayable nodePlayable;

		public StepUICharactersRefresh(INodePlayable nodePlayable)
		{
			this.nodePlayable = nodePlayable;
		}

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
