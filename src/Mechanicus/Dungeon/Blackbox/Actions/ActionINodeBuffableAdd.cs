/*
 * Adds a buff to a node along with its attribute modifiers and, for skill-granting buffs on
 * skillable nodes, its skills. A cleanse passive on the target shortens acid, burn and
 * tesla-movement buffs by one turn, or blocks them when one turn or less remains.
 * ManageGameEffects sets canAddBuff and may swap the buff, so ManageSteps must run after it to
 * show the right buff or nothing.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionINodeBuffableAdd : ActionItem<INodeBuffable>
	{
		private Buff buff;

		private bool canAddBuff;

		/// <summary>
		/// Taken from the add effect; it stays null when the buff is blocked.
		/// </summary>
		public Buff generatedBuff;

		public ActionINodeBuffableAdd(INodeBuffable nodeBuffable, Buff buff)
			: base(nodeBuffable)
		{
			this.buff = buff;
		}

		public override void ManageGameEffects()
		{
			canAddBuff = true;
			CheckCleanse();
			if (canAddBuff)
			{
				GameEffectINodeBuffableAdd gameEffectINodeBuffableAdd = new GameEffectINodeBuffableAdd(item, buff);
				Apply(gameEffectINodeBuffableAdd);
				Apply(new GameEffectIAttributableAddModifiers(item, buff.GetModifiers()));
				generatedBuff = gameEffectINodeBuffableAdd.generatedBuff;
				IBuffSkillable iBuffSkillable = buff as IBuffSkillable;
				if (iBuffSkillable != null && item is INodeSkillable iNodeSkillable)
				{
					foreach (Data.Skills.ISkill skill in iBuffSkillable.GetSkills())
					{
						Apply(new GameEffectINodeSkillableAdd(iNodeSkillable, skill));
						// Each skill is added, then initialized for this node, then enabled, in
						// that order.
						skill.Initialize(null, iNodeSkillable);
						Apply(new GameEffectINodeSkillableEnable(iNodeSkillable, skill));
					}
				}
			}
		}

		private void CheckCleanse()
		{
			if (item.GetBuffs().Has<BuffCleansePassive>() && (buff is BuffAcid || buff is BuffBurn || buff is BuffTeslaMovement))
			{
				if (buff.nbTurn <= 1)
				{
					canAddBuff = false;
					return;
				}
				// Cloned so the caller's shared buff keeps its turn count; example: nbTurn 3
				// becomes a copy with 2.
				buff = (Buff)buff.Clone();
				buff.nbTurn--;
			}
		}

		public override void ManageSteps()
		{
			if (canAddBuff)
			{
				AppendStep(new StepINodeBuffableAdd(item, buff));
			}
		}
	}
}
