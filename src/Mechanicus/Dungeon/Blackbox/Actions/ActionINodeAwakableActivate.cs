/*
 * Applies the activate effect to one awakable node and queues no UI steps;
 * ActionINodeAwakableDeactivate is its counterpart with the opposite effect.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionINodeAwakableActivate : ActionItem<INodeAwakable>
	{
		public ActionINodeAwakableActivate(INodeAwakable nodeAwakable)
			: base(nodeAwakable)
		{
		}

		public override void ManageGameEffects()
		{
			Apply(new GameEffectINodeAwakableActivate(item));
		}

		public override void ManageSteps()
		{
		}
	}
}
