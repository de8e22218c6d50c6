/*
 * Removes a buff from a node, mirroring the add action. It removes the buff entry, then its
 * attribute modifiers, then any skills it granted to a skillable node. A null buff turns both
 * effects and steps into no-ops. The optional instanceNumber goes to the remove effect unchanged,
 * and it is null when the caller gives none.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionINodeBuffableRemove : ActionItem<INodeBuffable>
	{
		private readonly Buff buff;

		private int? instanceNumber;

		public ActionINodeBuffableRemove(INodeBuffable nodeBuffable, Buff buff, int? instanceNumber = null)
			: base(nodeBuffable)
		{
			this.buff = buff;
			this.instanceNumber = instanceNumber;
		}

		public override void ManageGameEffects()
		{
			if (!(buff == null))
			{
				Apply(new GameEffectINodeBuffableRemove(item, buff, instanceNumber));
				Apply(new GameEffectIAttributableRemoveModifiers(item, buff.GetModifiers()));
				IBuffSkillable iBuffSkillable = buff as IBuffSkillable;
				if (iBuffSkillable != null && item is INodeSkillable iNodeSkillable)
				{
					foreach (Data.Skills.ISkill skill in iBuffSkillable.GetSkills())
					{
						Apply(new GameEffectINodeSkillableRemove(iNodeSkillable, skill));
					}
				}
			}
		}

		public override void ManageSteps()
		{
			if (!(buff == null))
			{
				AppendStep(new StepINodeBuffableRemove(item, buff));
			}
		}
	}
}
