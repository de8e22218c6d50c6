/*
 * Runs an opportunity attack by an attacker against one target. Execute checks that both exist,
 * that the target can receive an opportunity attack and that neither is dead. It then looks up a
 * target info for this target among the attacker's enabled opportunity-attack skills and stops if
 * none is found. It shows a tutorial popup when the target is a Necron, records the action, and
 * executes the skill's attack task flagged as an opportunity attack. An angry machine-spirit skill
 * is swapped to its base skill for that attack and swapped back afterwards.
 */
using System.Collections;
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using ZenveVik.Utils.YieldInstruction;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskINodeSkillableOpportunity : TaskItem<INodeSkillable>, ITaskInstant, ITaskIAreaTrigger
    {

        private readonly INodeControllable attacker;
        private readonly INodeDestroyable target;

        /// <summary>
        /// The attacker is cast to INodeSkillable for the base task item, so an attacker that does
        /// not implement it throws InvalidCastException.
        /// </summary>
        public TaskINodeSkillableOpportunity(INodeControllable attacker, INodeDestroyable target) : base((INodeSkillable)attacker)
        {
            this.attacker = attacker;
            this.target = target;
        }

        public override IEnumerator Execute()
        {
            if (attacker == null || target == null) { yield break; }
            if (!SearchINodeDestroyableConstraints.CanReceiveOpportunityAttack(target)) { yield break; }
            if (SearchAllConstraints.Dead(attacker)) { yield break; }
            if (SearchAllConstraints.Dead(target)) { yield break; }

            TargetDestroyableInfo targetInfo = GetTargetInfo();
            if (targetInfo == null) { yield break; }

            if (target.IsNecron())
            {
                yield return Execute(new TaskTutorialPopup(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoBattleOpportunityNecronMove.messages, SaveManager.Get().dataArk.story.tutoBattleOpportunityNecronMove));
            }

            AddAction(new ActionINodeSkillableOpportunity(attacker, targetInfo.GetSkill()));

            // Adapt machine spirit skill
            bool isAngry = false;
            ISkill skill = targetInfo.GetSkill();
            IEquipment equipment = skill.GetEquipment();
            SkillBehaviourMachineSpirit bhv = skill.Get<SkillBehaviourMachineSpirit>();
            // The swap happens only when the skill has a machine-spirit behaviour and its
            // equipment's machine-spirit data reports angry. isAngry records the swap so the
            // machine-spirit skill is put back after the attack.
            if (bhv != null && equipment != null && equipment.GetData<EquipmentBehaviourMachineSpiritData>() != null && equipment.GetData<EquipmentBehaviourMachineSpiritData>().IsAngry())
            {
                isAngry = true;
                targetInfo.GetSkill().UpdateSkill(bhv.GetBaseSkill());
            }

            // The attack task comes from the skill's behaviour and receives the target info found
            // by GetTargetInfo.
            ITaskNodeSkillableSkillAttack task = skill.GetBehaviourTask().GetTaskAttackExecute();
            task.AddTargetInfo(targetInfo);
            task.SetAttackType(TaskConfig.TASK_ATTACK_TYPE.OPPORTUNITY);
            yield return Execute(task);

            // Restore machine spirit skill
            if (isAngry) { targetInfo.GetSkill().UpdateSkill(bhv.GetMachineSpiritSkill()); }

            // Waits one more frame after the attack and any restore have finished.
            yield return new CustomWaitForNextFrame();
        }

        void ITaskIAreaTrigger.SetINodeSkillable(INodeSkillable nodeSkillable) { }

        private TargetDestroyableInfo GetTargetInfo()
        {
            // Returns the first target info, in skill order, whose target is this task's target,
            // or null if none matches. Skills whose data has hasOpportunityAttack set are skipped,
            // and each remaining skill runs a fresh target search from its default targeting info.
            foreach (ISkill skill in attacker.GetSkills().GetEnabledSkillsBehaviours<SkillBehaviourOpportunityAttack>())
            {
                if (skill.GetData().hasOpportunityAttack) { continue; }
                TargetDestroyableSearch targetDestroyableSearch = new TargetDestroyableSearch(attacker, skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
                targetDestroyableSearch.SearchTarget(false);
                foreach (TargetDestroyableInfo targetInfo in targetDestroyableSearch.GetTargets())
                {
                    if (targetInfo.GetTarget() == target) { return targetInfo; }
                }
            }
            return null;
        }
    }
}
