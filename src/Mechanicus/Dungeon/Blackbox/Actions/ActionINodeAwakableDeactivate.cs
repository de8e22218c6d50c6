/*
 * Applies the deactivate effect to one awakable node and queues no UI steps;
 * ActionINodeAwakableActivate is its counterpart with the opposite effect.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionINodeAwakableDeactivate : ActionItem<INodeAwakable>
	{
		public ActionINodeAwakableDeactivate(INodeAwakable nodeAwakable)
			: base(nodeAwakable)
		{
		}

		public override void ManageGameEffects()
		{
			Apply(new GameEffectINodeAwakableDeactivate(item));
		}

		public override void ManageSteps()
		{
		}
	}
}
