/*
 * Queues the electric generator skill's presentation on its own user: a praying animation, a
 * pause, a sound attached to the user's game object, a generic buff effect at its centre, and a
 * closing pause. All steps are appended before the base Execute is yielded. After that, a
 * TaskINodeSkillableSkillEnd is run for the same item and skill.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillElectricGeneratorExecute : TaskINodeSkillableSkillExecute
    {
        public TaskSkillElectricGeneratorExecute()
        {
        }

        public override IEnumerator Execute()
        {
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Praying));
            // The 1.3-second wait separates the praying animation from the sound and effect that
            // follow.
            AppendStep(new StepWait(1.3f));
            
            AppendStep(new StepFmodEventPlayOneShotAttached("event:/UI/UI_ARMES_et_UTILITIES/M_UI_USE_ElectricGen", item.Get().gameObject));
            AppendStep(new StepVFXPlay<VFX>(ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary>().genericBuffAdded, item.GetCenterPosition()));
            
            AppendStep(new StepWait(0.5f));
            
            yield return base.Execute();
            yield return Execute(new TaskINodeSkillableSkillEnd(item, skill));
        }
    }
}
