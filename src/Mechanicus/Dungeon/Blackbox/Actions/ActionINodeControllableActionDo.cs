/*
 * Applies the action-done game effect to one controllable node, with no other state change and no
 * UI steps.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionINodeControllableActionDo : ActionItem<INodeControllable>
	{
		public ActionINodeControllableActionDo(INodeControllable nodeControllable)
			: base(nodeControllable)
		{
		}

		public override void ManageGameEffects()
		{
			Apply(new GameEffectINodeControllableActionDo(item));
		}

		public override void ManageSteps()
		{
		}
	}
}
