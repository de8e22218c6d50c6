/*
 * Selects a controllable node by deferring to IActionFactory. GetAction returns the player-side
 * select action when the node's player is controllable, and the AI one otherwise. This action's
 * own effects and steps are empty.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionINodeControllableSelect : ActionItem<INodeControllable>, IActionFactory
	{
		public ActionINodeControllableSelect(INodeControllable nodeControllable)
			: base(nodeControllable)
		{
		}

		public override void ManageGameEffects()
		{
		}

		public override void ManageSteps()
		{
		}

		Action IActionFactory.GetAction()
		{
			if (item.GetPlayer().isControllable)
			{
				return new ActionINodeControllableSelectMe(item);
			}
			return new ActionINodeControllableSelectAI(item);
		}
	}
}
