/*
 * Shared execution flow for a skill. It adds the owner buffs first. For ordinary uses it then runs
 * one use task that records the skill use, tactical point cost and equipment use, and queues a
 * refresh of the turn entities UI. Subclasses tune the counts, the cost and the spend display
 * through the virtual getters.
 */
using System.Collections;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks {
	public abstract class TaskINodeSkillableSkillExecute: TaskINodeSkillableSkill, ITaskNodeSkillableExecute {
		protected TaskINodeSkillableSkillExecute () { }

		protected TaskINodeSkillableSkillExecute (INodeSkillable nodeSkillable, ISkill skill) : base (nodeSkillable, skill) { }

		public override IEnumerator Execute ()
		{
			yield return ApplyBuffs ();

			ITaskNodeSkillableSkillAttack attackTask = this as ITaskNodeSkillableSkillAttack;
			if (attackTask != null) {
				// Special, opportunity and counter attacks stop after the owner buffs, with no use
				// record, cost or UI refresh.
				if (attackTask.GetAttackType() == TaskConfig.TASK_ATTACK_TYPE.SPECIAL || attackTask.GetAttackType() == TaskConfig.TASK_ATTACK_TYPE.OPPORTUNITY || attackTask.GetAttackType() == TaskConfig.TASK_ATTACK_TYPE.COUNTER_ATTACK) {
					yield break;
				}
			}

			bool useSkill = true;
			bool useEquipment = true;
			int nbUseEquipment = 1;
			INodeBuffable nodeBuffable = item as INodeBuffable;
			if (nodeBuffable != null) {
				BuffMultiTask blessedBuff = nodeBuffable.GetBuffs ().Get<BuffMultiTask> ();
				// An active BuffMultiTask makes a base attack on a buffable node consume one use
				// of that buff instead. The skill use is not recorded and the equipment use count
				// becomes 0. The tactical point cost and the equipment task still go ahead.
				if (blessedBuff != null && blessedBuff.IsActive () && attackTask != null && skill.GetBehaviourTag ().Has (SkillBehaviourTag.TAG.BASE_ATTACK)) {
					blessedBuff.Use ();
					useSkill = false;
					nbUseEquipment = 0;
				}
			}

			yield return Execute (new TaskINodeSkillableSkillUse (item, skill, GetNbUse (), GetNbUseInTurn (), GetNbUseTotal (), GetTacticalPointCost (), DisplaySpendTacticalPoint (), useSkill, useEquipment, nbUseEquipment));

			AppendStep (new StepUITurnEntitiesRefresh ());
		}

		protected virtual float GetNbUse () { return 1f; }

		/// <summary>
		/// Counters are passed as the skill data's current values plus one: a stored nbUseInTurn of
		/// 2 is passed as 3.
		/// </summary>
		protected virtual int GetNbUseInTurn () { return skill.GetData().nbUseInTurn + 1; }

		protected virtual int GetNbUseTotal () { return skill.GetData().nbUseTotal + 1; }

		protected virtual int GetTacticalPointCost () 
		{
			int cpCost = 0;
			// A skill without a cost behaviour costs 0, and the use task queues no spend for 0.
			SkillBehaviourTacticalPointCost bhvTPCost = skill.Get<SkillBehaviourTacticalPointCost>();
			if (bhvTPCost != null) {
				cpCost = bhvTPCost.GetCost();
			}
			return cpCost;
		}

		protected virtual bool DisplaySpendTacticalPoint () { return true; }
	}
}
