/*
 * Runs a command skill that makes allied troops in range attack one chosen target. After a sound,
 * a camera move and the command animation, it searches the skill's area and marks each troop that
 * has a usable base attack on the target. It then has those troops attack one by one, waiting for
 * the timeline to empty between them. It stops early once the target leaves the node list or is
 * dead and not revivable, and finally ends the skill.
 */
using System.Collections;
using ZenveVik.AssetLibrary;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillCommandFireExecute : TaskINodeSkillableSkillExecute
	{
		private INodeDestroyable target;

		public TaskSkillCommandFireExecute()
		{
		}

		public TaskSkillCommandFireExecute(INodeSkillable nodeSkillable, ISkill skill, INodeDestroyable target)
			: base(nodeSkillable, skill)
		{
			this.target = target;
		}

		public override IEnumerator Execute()
		{
			yield return base.Execute();
			AppendStep(new StepFmodEventPlayOneShot("event:/UI/UI_ARMES_et_UTILITIES/M_UI_ThePactOfTheMachine_USE", 0f));
			// The camera is centred on the target, not the caster, with a parameter of 2.
			AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, target.GetCenterPosition(), 2f));
			AppendStep(new StepINodeLookAt(base.item, target.GetCenterPosition()));
			AppendStep(new StepINodeAnimateStateFactory(base.item, NodeConfig.TRIGGER.Command));
			AppendStep(new StepWait(1.2f));
			TargetDestroyableSearch searchTroops = new TargetDestroyableSearch(base.item, skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
			searchTroops.SearchTarget();
			// This loop only queues a buff VFX on each troop able to hit the target; the attacks
			// come in the next loop. The loop variable shadows the target field, so the field is
			// reached through this.target.
			foreach (TargetDestroyableInfo target in searchTroops.GetTargets())
			{
				if (target.GetTarget().IsTroop())
				{
					TargetDestroyableInfo info;
					ISkill skillToUse = (target.GetTarget() as INodeSkillable).GetBestBaseAttackOn(this.target, out info);
					if (skillToUse != null && info != null)
					{
						AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().genericBuffAdded, target.GetTarget().GetCenterPosition()));
					}
				}
			}
			foreach (TargetDestroyableInfo troop in searchTroops.GetTargets())
			{
				if (troop.GetTarget().IsTroop())
				{
					INodeSkillable skillableTroop = troop.GetTarget() as INodeSkillable;
					TargetDestroyableInfo info2;
					// The best attack is looked up again for each troop because earlier attacks
					// may already have changed the target's state.
					ISkill skillToUse2 = skillableTroop.GetBestBaseAttackOn(this.target, out info2);
					if (skillToUse2 != null && info2 != null)
					{
						ITaskNodeSkillableSkillAttack task = skillToUse2.GetBehaviourTask().GetTaskAttackExecute();
						task.AddTargetInfo(info2);
						// Each attack is a base attack flagged as a SPECIAL attack type.
						task.SetAttackType(TaskConfig.TASK_ATTACK_TYPE.SPECIAL);
						yield return Execute(task);
					}
				}
				// These checks run after every search entry, troop or not, so no more attacks are
				// queued once the target has been removed or is permanently dead.
				if (!Search.Nodes.GetAll().Contains(this.target.Get()))
				{
					break;
				}
				if (SearchINodeDestroyableConstraints.Dead(this.target) && !SearchINodeDestroyableConstraints.Revivable(this.target))
				{
					break;
				}
				yield return WaitUntilTimelineEmpty.Default;
			}
			yield return WaitUntilTimelineEmpty.Default;
			yield return Execute(new TaskINodeSkillableSkillEnd(base.item, skill));
		}
	}
}
