/*
 * Plays the Plasma Power Cell use sequence, then applies the skill through the base execute and
 * ends it.
 */
using System.Collections;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillPlasmaPowerCellExecute : TaskINodeSkillableSkillExecute
    {
        public TaskSkillPlasmaPowerCellExecute()
        {
        }

        public override IEnumerator Execute()
        {
            // These steps are appended before base.Execute runs, so the praying animation, waits,
            // sound and buff effect come ahead of anything the base queues; the skill end task
            // runs last.
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Praying));
            AppendStep(new StepWait(1.3f));
            AppendStep(new StepFmodEventPlayOneShotAttached("event:/UI/UI_ARMES_et_UTILITIES/M_UI_USE_PlasmaPowerCell", item.Get().gameObject));
            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().genericBuffAdded, item.GetCenterPosition()));
            AppendStep(new StepWait(0.5f));

            yield return base.Execute();

            yield return Execute(new TaskINodeSkillableSkillEnd(item, skill));
        }
    }
}
