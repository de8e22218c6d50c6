/*
 * Plays a mechadendrite repair on one target. Both nodes turn instantly to face each other, the
 * caster animates after a short pause, a heal effect appears on the target, and a repair task
 * applies a heal hit built from the target info. The target comes from the three-argument
 * constructor or from AddTargetInfo; the parameterless constructor leaves it null.
 */
using ZenveVik.AssetLibrary;
using DG.Tweening;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using System.Collections;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillMechadendriteRepairExecute : TaskINodeSkillableSkillExecute, ITaskNodeSkillableSkillAttack, ITaskNodeSkillableSkillTargetDestroyable
	{
		TargetDestroyableInfo target = null;

		public TaskSkillMechadendriteRepairExecute()
		{
		}

		public TaskSkillMechadendriteRepairExecute(INodeSkillable nodeSkillable, ISkill skill, TargetDestroyableInfo target) : base(nodeSkillable, skill)
		{
			this.target = target;
		}

		public override IEnumerator Execute()
		{
			yield return base.Execute();

			AppendStep(
				new StepINodeLookAt(item, target.GetTarget().GetCenterPosition(), 360f).SetInstant()
			);

			AppendStep(
				 new StepINodeLookAt(target.GetTarget(), item.GetCenterPosition(), 360f)
					  .SetIsTarget()
					  .SetInstant()
			 );

			// Timeline pauses: 0.5 s before the animation, 1 s before the heal effect, and 3 s
			// before the caster's trigger events are cleaned.
			AppendStep(new StepWait(0.5f));

			AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Attack_Mechadendrite, true));

			AppendStep(new StepWait(1f));

			AppendStep(
				new StepVFXPlay<VFX>(
					AssetLibrary.Get<VFXLibrary>().heal,
					target.GetTarget().GetCenterPosition()
				)
			);

			// The heal hit wraps the whole target info, and the repair task runs inline before the
			// final wait is appended. No alive check guards the target here.
			IHitInfo hitInfo = new HitInfoHeal(target);
			yield return Execute(new TaskINodeDestroyableRepair(target.GetTarget(), hitInfo));

			AppendStep(new StepWait(3f));
			AppendStep(new StepNodeCleanTriggerEvents(item.Get()));
		}

		public void AddTargetInfo(TargetDestroyableInfo targetDestroyableInfo)
		{
			target = targetDestroyableInfo;
		}

		public void SetAttackType(TaskConfig.TASK_ATTACK_TYPE value)
		{
		}

		public TaskConfig.TASK_ATTACK_TYPE GetAttackType()
		{
			return TaskConfig.TASK_ATTACK_TYPE.NONE;
		}
	}
}
