/*
 * Puts the captured awakable node back to sleep by calling SetAwake(false) when Apply runs.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
	public class GameEffectINodeAwakableDeactivate : GameEffect
	{
		private readonly INodeAwakable nodeAwakable;

		public GameEffectINodeAwakableDeactivate(INodeAwakable nodeAwakable)
		{
			this.nodeAwakable = nodeAwakable;
		}

		public override void Apply()
		{
			nodeAwakable.SetAwake(false);
		}
	}
}
