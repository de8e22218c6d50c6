/*
 * Makes the controllable node carry out its action by calling DoAction.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
	public class GameEffectINodeControllableActionDo : GameEffectItem<INodeControllable>
	{
		public GameEffectINodeControllableActionDo(INodeControllable nodeControllable) : base(nodeControllable) { }

		public override void Apply()
		{
			item.DoAction();
		}
	}
}
