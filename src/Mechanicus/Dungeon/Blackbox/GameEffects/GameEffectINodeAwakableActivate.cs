/*
 * Wakes the captured awakable node by calling SetAwake(true) when Apply runs.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
	public class GameEffectINodeAwakableActivate : GameEffect
	{
		private readonly INodeAwakable nodeAwakable;

		public GameEffectINodeAwakableActivate(INodeAwakable nodeAwakable)
		{
			this.nodeAwakable = nodeAwakable;
		}

		public override void Apply()
		{
			nodeAwakable.SetAwake(true);
		}
	}
}
