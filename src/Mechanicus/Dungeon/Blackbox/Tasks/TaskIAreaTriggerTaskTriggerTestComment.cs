/*
 * Shows a HUD comment for the triggering node made of three sentences, each the same localized
 * activity description with a 2f duration argument.
 */
using System.Collections;
using I2.Loc;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskIAreaTriggerTaskTriggerTestComment : TaskIAreaTriggerTaskTrigger
    {
        public TaskIAreaTriggerTaskTriggerTestComment() { }

        public override IEnumerator Execute()
        {
            // nodeSkillable comes from SetINodeSkillable on the base class and must be set before
            // Execute runs.
            AppendStep(new StepHUDCommentShow(nodeSkillable)
                .AddSentence(ScriptLocalization.DungeonModifier.MechanicusActivityDesc, 2f)
                .AddSentence(ScriptLocalization.DungeonModifier.MechanicusActivityDesc, 2f)
                .AddSentence(ScriptLocalization.DungeonModifier.MechanicusActivityDesc, 2f)
            );
            yield break;
        }
    }
}
