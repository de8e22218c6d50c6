/*
 * Plays the Agrolekh lord's next taunt. It centres the camera on the caster, shows the unit name
 * over it, and opens a story dialog with the sentence at the node's taunt index, plus a voice
 * event when one is listed. The index advances after each shown taunt, so successive casts walk
 * the sentence list. Once the index passes the end, only the camera move happens. A caster that is
 * not this lord does nothing after the base execute.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillLordAgrolekhTauntExecute : TaskINodeSkillableSkillExecute
    {
        public TaskSkillLordAgrolekhTauntExecute()
            : base()
        {
        }

        public TaskSkillLordAgrolekhTauntExecute(INodeSkillable nodeSkillable, Data.Skills.ISkill skill)
            : base(nodeSkillable, skill)
        {
        }

        public override IEnumerator Execute()
        {
            yield return base.Execute();
            NodeNecronLordAgrolekh Agrolekh = item as NodeNecronLordAgrolekh;
            if (Agrolekh != null)
            {

                AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, item.GetCenterPosition()));
               
                int index = Agrolekh.data.tauntIndex;
                var baseData = Agrolekh.data.entity.baseData;
                // With three sentences, indices 0 to 2 are shown and a fourth cast skips the name
                // label and the dialog.
                if (baseData != null && index >= 0 && index < baseData.tauntSentences.Count)
                {
                    // The label gets a duration of -1 and is removed explicitly by the force-hide
                    // after the timeline empties.
                    AppendStep(new StepHUDINodeTextInfoShow(Agrolekh, -1f).SetLine1(I2LocalizationManager.TranslateAndFormat(baseData.unitName), Color.white));

                    List<StoryManager.StoryMessage> storyMessages = new List<StoryManager.StoryMessage>();
                    var storyMessage = new StoryManager.StoryMessage();
                    storyMessage.text =  baseData.tauntSentences[index];
                    storyMessage.character = baseData.tauntCharacter;
                    // The event list may be absent or shorter than the sentence list; a missing or
                    // empty entry leaves the message without a dialog event.
                    if (baseData.tauntSentencesEvent != null && baseData.tauntSentencesEvent.Count > index && index >= 0)
                    {
                        if (!string.IsNullOrEmpty(baseData.tauntSentencesEvent[index]))
                        {
                            storyMessage.oneSoundEventOnly = true;
                            storyMessage.dialogEvent = baseData.tauntSentencesEvent[index];
                        }
                    }
                    storyMessages.Add(storyMessage);
                    AppendStep(new StepUIStoryMainShow(storyMessages));

                    // The index moves on before the wait, so it is already advanced while the
                    // dialog plays.
                    Agrolekh.data.tauntIndex++;
                    // Waiting here keeps the name label visible for the whole dialog before it is
                    // force-hidden.
                    yield return WaitUntilTimelineEmpty.Default;
                    AppendStep(new StepHUDINodeTextInfoForceHide(Agrolekh));
                }
            }
            yield break;
        }
    }
}
