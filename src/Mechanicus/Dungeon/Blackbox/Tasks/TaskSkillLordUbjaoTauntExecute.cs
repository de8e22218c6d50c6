/*
 * Shows Lord Ubjao's next taunt after the inherited skill execution. It centers the camera, shows
 * the unit name over the node, and opens a story dialog with the sentence at data.tauntIndex and
 * the taunt character. A non-empty entry at the same index of tauntSentencesEvent is attached as
 * the dialog's only sound event. The index then advances, so each cast shows the next sentence.
 */
using System.Collections;
using static Mechanicus.ArkMechanicus.UI.StoryManager;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;
using I2.Loc;
using Sirenix.Utilities;
using Vectrosity;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillLordUbjaoTauntExecute : TaskINodeSkillableSkillExecute
    {
        public TaskSkillLordUbjaoTauntExecute() { }
        public TaskSkillLordUbjaoTauntExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }

        public override IEnumerator Execute()
        {
            yield return base.Execute();

            NodeNecronLordUbjao Ubjao = item as NodeNecronLordUbjao;
            if (Ubjao != null)
            {
                AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, item.GetCenterPosition()));

                int index = Ubjao.data.tauntIndex;
                Mechanicus.Data.Entities.NecronLordUbjaoDataBase baseData = Ubjao.data.entity.baseData;

                // This is a bounds guard. With 3 sentences and tauntIndex 3, nothing is shown and
                // the index is not advanced, so later casts only center the camera.
                if (baseData != null && index >= 0 && index < baseData.tauntSentences.Count)
                {
                    AppendStep(new StepHUDINodeTextInfoShow(Ubjao, -1)
                        .SetLine1(I2LocalizationManager.TranslateAndFormat(baseData.unitName), Color.white));

                    var storyMessages = new System.Collections.Generic.List<StoryMessage>();
                    var storyMessage = new StoryMessage();
                    storyMessage.text = baseData.tauntSentences[index];
                    storyMessage.character = baseData.tauntCharacter;

                    // The event list may be shorter than the sentence list or have empty entries.
                    // In that case the sentence is still shown, just without a dialog event.
                    if (baseData.tauntSentencesEvent != null &&
                        baseData.tauntSentencesEvent.Count > index && index >= 0 &&
                        !string.IsNullOrEmpty(baseData.tauntSentencesEvent[index]))
                    {
                        storyMessage.oneSoundEventOnly = true;
                        storyMessage.dialogEvent = baseData.tauntSentencesEvent[index];
                    }

                    storyMessages.Add(storyMessage);

                    AppendStep(new StepUIStoryMainShow(storyMessages));

                    // The index advances only when a sentence was actually shown.
                    Ubjao.data.tauntIndex++;
                    // Draining the timeline first means the name text is force-hidden only after
                    // the dialog step has finished.
                    yield return WaitUntilTimelineEmpty.Default;

                    AppendStep(new StepHUDINodeTextInfoForceHide(Ubjao));
                }
            }
        }
    }
}
