/*
 * Runs an algorithm skill on one target. After the base execution, if the target is a Kastelan
 * robot, each of its skills tagged KASTELAN_PROTOCOL has its cooldown and its uses this turn set
 * to 0. The camera then centres on the caster, which plays its interact animation. The target
 * comes from AddTargetInfo and must be set before Execute runs, because Execute reads it.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;
using System.Collections;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillKastelanAlgorithmExecute : TaskINodeSkillableSkillExecute, ITaskNodeSkillableSkillAttack
    {
        private TargetDestroyableInfo target;

        public TaskSkillKastelanAlgorithmExecute() : base() { }
        public TaskSkillKastelanAlgorithmExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }

        public override IEnumerator Execute()
        {
            yield return base.Execute();

            // The as-cast gives null for any other kind of node, so a non-Kastelan target gets no
            // reset but still gets the camera and animation.
            NodeKastelanRobot kastelan = target.GetTarget() as NodeKastelanRobot;
            if (kastelan != null)
            {
                INodeSkillable nodeSkillable = kastelan;
                foreach (ISkill skill in nodeSkillable.GetSkills().GetAllSkills())
                {
                    if (skill.GetBehaviourTag().Has(SkillBehaviourTag.TAG.KASTELAN_PROTOCOL))
                    {
                        // Both counters are zeroed only for skills carrying the protocol tag; the
                        // robot's other skills keep their values.
                        skill.GetData().cooldown = 0;
                        skill.GetData().nbUseInTurn = 0;
                    }
                }
            }

            AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, item.GetCenterPosition(), 2f));

            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Interract, true));
            AppendStep(new StepWait(1f));
        }

        public void AddTargetInfo(TargetDestroyableInfo targetDestroyableInfo)
        {
            target = targetDestroyableInfo;
        }

        /// <summary>
        /// The attack type passed in is ignored, and GetAttackType always reports NONE.
        /// </summary>
        public void SetAttackType(TaskConfig.TASK_ATTACK_TYPE value) { }

        public TaskConfig.TASK_ATTACK_TYPE GetAttackType()
        {
            return TaskConfig.TASK_ATTACK_TYPE.NONE;
        }
    }
}
