/*
 * Calls ResetAction on the controllable node when Apply runs.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
	public class GameEffectINodeControllableActionReset : GameEffectItem<INodeControllable>
	{
		public GameEffectINodeControllableActionReset(INodeControllable nodeControllable) : base(nodeControllable) { }

		public override void Apply()
		{
			item.ResetAction();
		}
	}
}
