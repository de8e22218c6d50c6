/*
 * Plays a lord's next taunt after the base skill execution. It centers the camera on the node,
 * shows the translated unit name above it, and queues a story message holding the sentence at the
 * stored taunt index, with its sound event when one is set. The index then advances, so each cast
 * plays the following sentence. The name is hidden only after the timeline has run out.
 */
using System.Collections;
using System.Collections.Generic;
using static Mechanicus.ArkMechanicus.UI.StoryManager;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillLordMhelobTauntExecute : TaskINodeSkillableSkillExecute
    {
        public TaskSkillLordMhelobTauntExecute() {}

        public TaskSkillLordMhelobTauntExecute(Entities.INodeSkillable nodeSkillable, Data.Skills.ISkill skill) : base(nodeSkillable, skill)
        {}

        public override IEnumerator Execute()
        {
            yield return base.Execute();

            // The cast yields null for any other node type, and then only the base execution runs.
            var npcMhelob = item as Entities.NodeNecronLordMhelob;
            if (npcMhelob != null)
            {
                //Focus on the entity
                var containerCamera = Data.Level.BattleManager.engine3D.containerCamera;
                var target = item.GetCenterPosition();
                AppendStep(new Timelines.StepCameraCenter(containerCamera, target, 2f));

                //Use the taunt
                var tauntIndex = npcMhelob.data.tauntIndex;
                var data = npcMhelob.data.entity.baseData;

                //Play the sentence 
                if (data != null)
                {
                    // Bounds check on the stored index: with three sentences, indices 0 to 2 play,
                    // while index 3 skips the whole block and leaves the index at 3, so later
                    // casts stay silent.
                    if (tauntIndex >= 0 && tauntIndex < data.tauntSentences.Count)
                    {
                        AppendStep(new Timelines.StepHUDINodeTextInfoShow(npcMhelob, -1f).SetLine1(I2LocalizationManager.TranslateAndFormat(data.unitName), UnityEngine.Color.white));

                        var storyMessages = new List<StoryMessage>();
                        var storyMessage = new StoryMessage();
                        storyMessage.text = data.tauntSentences[tauntIndex];
                        storyMessage.character = data.tauntCharacter;
                        // The event list may be null or shorter than the sentence list, and its
                        // entry may be empty; in those cases the message carries no dialog event.
                        if (data.tauntSentencesEvent != null && data.tauntSentencesEvent.Count > tauntIndex 
                            && tauntIndex >= 0 && !string.IsNullOrEmpty(data.tauntSentencesEvent[tauntIndex]))
                        {
                            storyMessage.oneSoundEventOnly = true;
                            storyMessage.dialogEvent = data.tauntSentencesEvent[tauntIndex];
                        }
                        
                        storyMessages.Add(storyMessage);
                        AppendStep(new Timelines.StepUIStoryMainShow(storyMessages));

                        //Pass next time
                        npcMhelob.data.tauntIndex++;

                        //Wait for the steps to run out
                        yield return WaitUntilTimelineEmpty.Default;

                        //Remove text
                        AppendStep(new Timelines.StepHUDINodeTextInfoForceHide(npcMhelob));
                    }
                }
            }
        }
    }
}
