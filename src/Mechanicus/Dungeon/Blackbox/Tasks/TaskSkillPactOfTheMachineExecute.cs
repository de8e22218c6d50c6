/*
 * Adds cognition to the player until the gauge is full. The amount is read before any change. If
 * the gauge is already full, an error text, a disable sound and an error step are queued and the
 * skill ends without running the base execution. Otherwise the camera centres on the caster, which
 * plays a praying animation. The base execution runs next, then the points are added to the
 * Mechanicus player, and a VFX plus a gain text showing the same amount are queued before the
 * skill ends.
 */
using Mechanicus.Data.Constants;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using System.Collections;
using I2.Loc;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillPactOfTheMachineExecute : TaskINodeSkillableSkillExecute
    {
        public TaskSkillPactOfTheMachineExecute() : base() { }
        public TaskSkillPactOfTheMachineExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }

        public override IEnumerator Execute()
        {
            // Read before any points are added; if it returns 3, the add task receives 3 and the
            // gain text shows 3.
            int nbToAdd = SearchNodePlayerConstraints.GetEmptyCognition();
            if (SearchNodePlayerConstraints.IsCognitionGaugeFull())
            {
                AppendStep(new StepHUDINodeTextInfoShow(item, 1.3f).SetLine3(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Error_Cognition_Full), ColorConstant.cognitionUIColor));
                AppendStep(new StepFmodEventPlayOneShot("event:/UI/UI_ARMES_et_UTILITIES/UI_DISABLE_Arme_et_Utilities/M_UI_Utilities_Disable", 0f));
                AddStepError();
                AppendStep(new StepWait(1.3f));
                // The skill is ended here even though base.Execute was skipped.
                yield return Execute(new TaskINodeSkillableSkillEnd(item, skill));
                yield break;
            }

            AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, item.GetCenterPosition(), 2f));
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Praying, true));
            AppendStep(new StepWait(1.3f));

            // Runs after the animation steps are queued, so those steps come first in the
            // sequence.
            yield return base.Execute();

            yield return Execute(new TaskNodePlayerTacticalPointAdd(DungeonManager.GetMechanicus(), nbToAdd));

            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().cognitionExtractionAlone, item.GetCenterPosition(), item.GetCenterPosition()));
            AppendStep(new StepHUDINodeTextInfoShow(item, 1.3f).SetLine3(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Gain_Cognition, nbToAdd), ColorConstant.cognitionUIColor));
            AppendStep(new StepWait(1.3f));
            yield return Execute(new TaskINodeSkillableSkillEnd(item, skill));
        }
    }
}
