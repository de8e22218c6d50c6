/*
 * Selects a player-controlled node by marking it walkable, then queues the selection animation and
 * the HUD and skill-panel updates. The melee-aggro UI is shown when any melee aggro exists at the
 * node's current grid node, and hidden otherwise. The health display, its refresh and the name
 * text are added only for destroyable nodes.
 */
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionINodeControllableSelectMe : ActionItem<INodeControllable>
	{
		public ActionINodeControllableSelectMe(INodeControllable nodeControllable)
			: base(nodeControllable)
		{
		}

		public override void ManageGameEffects()
		{
			Apply(new GameEffectINodeWalkable(item, walkable: true));
		}

		public override void ManageSteps()
		{
			AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Selection));
			if (SearchINodeControllableFactory.GetMeleeAggro(item, item.GridNode).Count > 0)
			{
				AppendStep(new StepUISkillsAggroMeleeDisableShow());
			}
			else
			{
				AppendStep(new StepUISkillsAggroMeleeHide());
			}
			if (item is INodeDestroyable nodeDestroyable)
			{
				AppendStep(new StepHUDINodeDestroyableHealthShow(nodeDestroyable, -1f));
				AppendStep(new StepHUDINodeDestroyableHealthRefresh(nodeDestroyable));
				AppendStep(new StepHUDINodeTextInfoShow(item).SetLine1(nodeDestroyable.GetName(), ColorConstant.msgActionStandard));
			}
			// The selection marker and the buff and skill panels are refreshed last, after the
			// optional health display.
			AppendStep(new StepHUDINodeSelect(item));
			AppendStep(new StepUISkillsBuffRefresh(item));
			AppendStep(new StepUISkillsRefresh(item));
		}
	}
}
