/*
 * Selection action returned for nodes whose player is not controllable; it changes no game state
 * and queues no UI steps.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionINodeControllableSelectAI : ActionItem<INodeControllable>
	{
		public ActionINodeControllableSelectAI(INodeControllable nodeControllable)
			: base(nodeControllable)
		{
		}

		public override void ManageGameEffects()
		{
		}

		public override void ManageSteps()
		{
		}
	}
}
