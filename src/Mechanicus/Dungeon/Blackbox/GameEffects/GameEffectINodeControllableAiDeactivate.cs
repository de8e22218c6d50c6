/*
 * Turns off the controllable node's AI by calling SetAiActivated(false).
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
	public class GameEffectINodeControllableAiDeactivate : GameEffectItem<INodeControllable>
	{
		public GameEffectINodeControllableAiDeactivate(INodeControllable nodeControllable) : base(nodeControllable) { }

		public override void Apply()
		{
			item.SetAiActivated(false);
		}
	}
}
