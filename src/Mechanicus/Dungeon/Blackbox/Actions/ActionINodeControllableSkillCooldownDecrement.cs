/*
 * Decrements the cooldown of every skill the node holds, one effect per skill from GetAllSkills;
 * an empty skill set applies nothing, and no steps are queued.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionINodeControllableSkillCooldownDecrement : ActionItem<INodeControllable>
	{
		public ActionINodeControllableSkillCooldownDecrement(INodeControllable nodeControllable)
			: base(nodeControllable)
		{
		}

		public override void ManageGameEffects()
		{
			foreach (Data.Skills.ISkill allSkill in item.GetSkills().GetAllSkills())
			{
				Apply(new GameEffectISkillCooldownDecrement(allSkill));
			}
		}

		public override void ManageSteps()
		{
		}
	}
}
