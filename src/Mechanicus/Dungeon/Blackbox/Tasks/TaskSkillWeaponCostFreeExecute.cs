/*
 * Plays the cast sequence of a self-targeted skill. The camera centres on the caster, which plays
 * its praying animation and waits 1.3 seconds before the base execution runs. A generic buff
 * effect then plays on the caster, and TaskINodeSkillableSkillEnd closes the skill.
 */
using System.Collections;
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// TaskSkillWeaponCostFreeExecute.
    /// </summary>
    public class TaskSkillWeaponCostFreeExecute : TaskINodeSkillableSkillExecute
    {
        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="Mechanicus.Dungeon.Blackbox.Tasks.TaskSkillWeaponCostFreeExecute"/> class.
        /// </summary>
        public TaskSkillWeaponCostFreeExecute()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="TaskSkillWeaponCostFreeExecute"/> class.
        /// </summary>
        /// <param name="nodeSkillable">Node skillable.</param>
        /// <param name="skill">Skill.</param>
        public TaskSkillWeaponCostFreeExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }

        /// <summary>
        /// Execute this instance.
        /// </summary>
        public override IEnumerator Execute()
        {
            AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, item.GetCenterPosition()));
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Praying, true));
            // Appended before base.Execute runs, so any steps the base appends are queued after
            // this pause.
            AppendStep(new StepWait(1.3f));
            yield return base.Execute();
            // The buff effect plays at the caster's centre once the base execution has returned.
            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().genericBuffAdded, item.GetCenterPosition(), item.GetCenterPosition()));
            // Ends the skill only after the effect step has been appended.
            yield return Execute(new TaskINodeSkillableSkillEnd(item, skill));
        }
    }
}
