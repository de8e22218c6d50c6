/*
 * Resets a controllable node's turn state, then applies a turn reset to each of its skills, node
 * first; an empty skill set applies only the node effect.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionINodeControllableTurnReset : ActionItem<INodeControllable>
	{
		public ActionINodeControllableTurnReset(INodeControllable nodeControllable)
			: base(nodeControllable)
		{
		}

		public override void ManageGameEffects()
		{
			Apply(new GameEffectINodeControllableTurnReset(item));
			foreach (Data.Skills.ISkill allSkill in item.GetSkills().GetAllSkills())
			{
				Apply(new GameEffectISkillTurnReset(allSkill));
			}
		}

		public override void ManageSteps()
		{
		}
	}
}
