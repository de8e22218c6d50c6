/*
 * Queues a heal on one destroyable target. The node faces the target, plays the repair animation
 * and waits for its end event, then runs a TaskINodeDestroyableRepair subtask with a HitInfoHeal.
 * After that it plays a heal effect, cleans trigger events and waits 2. The target arrives through
 * AddTargetInfo and must be set before Execute, which dereferences it throughout.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillScarabsHealExecute : TaskINodeSkillableSkillExecute, ITaskNodeSkillableSkillTargetDestroyable, ITaskNodeSkillableSkillAttack
    {
        //Target
        private TargetDestroyableInfo target;

        //Constructor
        public TaskSkillScarabsHealExecute() { }

        //Constructor of a task with node
        public TaskSkillScarabsHealExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {

        }

        //Execute task
        public override System.Collections.IEnumerator Execute()
        {
            yield return base.Execute();

            //Create the info
            IHitInfo hitInfo = new HitInfoHeal(target);

            AppendStep(new StepINodeLookAt(item, target.GetTarget().GetCenterPosition(), 360, DG.Tweening.Ease.InSine));

            //Animation
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Repair));
            AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Repair_End));

            yield return Execute(new TaskINodeDestroyableRepair(target.GetTarget(), hitInfo));

			// Effect width follows the target size while height stays 1: size 3 gives scale
			// (3,1,3).
			Vector3 scale = Vector3.one * target.GetTarget().GetSize();
			scale.y = 1f;

            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().heal, target.GetTarget().GetCenterPosition()).SetScale(scale));

            AppendStep(new StepNodeCleanTriggerEvents(item.Get()));
            AppendStep(new StepWait(2.0f));
        }

        //Add a target HP
        void ITaskNodeSkillableSkillTargetDestroyable.AddTargetInfo(TargetDestroyableInfo targetDestroyableInfo)
        {
            this.target = targetDestroyableInfo;
        }

		/// <summary>
		/// The passed value is ignored; GetAttackType always reports NONE for this task.
		/// </summary>
		void ITaskNodeSkillableSkillAttack.SetAttackType(TaskConfig.TASK_ATTACK_TYPE value)
		{

		}

		public TaskConfig.TASK_ATTACK_TYPE GetAttackType()
		{
			return TaskConfig.TASK_ATTACK_TYPE.NONE;
		}
    }
}
