/*
 * Sets a controllable node's active flag to the given value through one game effect; true and
 * false take the same path, and no steps are queued.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionINodeControllableSetActive : ActionItem<INodeControllable>
	{
		private bool active;

		public ActionINodeControllableSetActive(INodeControllable nodeControllable, bool active)
			: base(nodeControllable)
		{
			this.active = active;
		}

		public override void ManageGameEffects()
		{
			Apply(new GameEffectINodeControllableActiveSet(item, active));
		}

		public override void ManageSteps()
		{
		}
	}
}
