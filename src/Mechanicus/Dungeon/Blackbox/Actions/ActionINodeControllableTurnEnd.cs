/*
 * Applies the turn-end effect to one controllable node; its skills and buffs are not touched here,
 * and no UI steps are queued.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionINodeControllableTurnEnd : ActionItem<INodeControllable>
	{
		public ActionINodeControllableTurnEnd(INodeControllable nodeControllable)
			: base(nodeControllable)
		{
		}

		public override void ManageGameEffects()
		{
			Apply(new GameEffectINodeControllableTurnEnd(item));
		}

		public override void ManageSteps()
		{
		}
	}
}
