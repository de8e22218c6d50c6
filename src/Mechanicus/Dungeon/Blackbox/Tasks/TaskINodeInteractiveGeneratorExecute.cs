/*
 * Fires a generator's shield skill. Once earlier timeline work finishes, it shows the generator's
 * health bar, runs the execute task of the skill tagged GENERATOR_SHIELD, waits again and hides
 * the bar.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Blackbox.Actions;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Data;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskINodeInteractiveGeneratorExecute : TaskINodeInteractive<NodeGenerator>
    {
        public TaskINodeInteractiveGeneratorExecute()
        {
        }

        public static bool CanExecute(INodeInteractive nodeInteractive)
        {
            return true;
        }

        public override IEnumerator Execute()
        {
            // Waiting for an empty timeline keeps the health bar from appearing while earlier
            // steps still play.
            yield return WaitUntilTimelineEmpty.Default;

            INodeDestroyable nodeDestroyable = nodeInteractive as NodeGenerator;
            AppendStep(new StepHUDINodeDestroyableHealthShow(nodeDestroyable, -1f));

            INodeSkillable nodeSkillable = nodeInteractive as NodeGenerator;
            // The skill is looked up by tag in the generator's own skill list, and its task
            // behaviour supplies the task run here.
            ISkill skill = nodeSkillable.GetSkills().Get(SkillBehaviourTag.TAG.GENERATOR_SHIELD);
            ITaskNodeSkillable task = skill.Get<SkillBehaviourTask>().GetTaskExecute();
            yield return Execute(task);

            // The bar is hidden only after the shield steps have played out.
            yield return WaitUntilTimelineEmpty.Default;
            AppendStep(new StepHUDINodeDestroyableHealthHide(nodeDestroyable));
        }
    }
}
