using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.Inputs;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;
using UnityEngine;
using static Mechanicus.ArkMechanicus.UI.StoryManager;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskTutorialPopup : Task, ITaskInstant
    {
        public TaskTutorialPopup(
            UITutoStoryManager.POSITION position,
            List<StoryMessage> messages,
            SaveDataArkMechanicusStory.TutorialState tutorialState,
            float wait = 0)
        {
            this.position = position;
            this.messages = messages;
            this.tutorialState = tutorialState;
            this.wait = wait;
        }

        private readonly UITutoStoryManager.POSITION position;
        private readonly List<StoryMessage> messages;
        private readonly SaveDataArkMechanicusStory.TutorialState tutorialState;
        private readonly float wait = 0;
        private bool tutoEnded;
        private List<InputContext> contexts;

        public override IEnumerator Execute()
        {
            if (tutorialState.isEnded)
                yield break;
            
            yield return WaitUntilTimelineEmpty.Default;

            if (wait > 0)
            {
                AppendStep(new StepWait(wait));
            }

            AppendStep(new StepUITutorialPopup(position, messages, tutorialState, OnTutoEnd)
                        .SetStepStarted(() =>
                        {
                            contexts = InputManager.GetAllContexts().ToList();
                            InputManager.SetContext<InputContextNone>(0);
                            InputManager.SetContext<InputContextNone>(1);
                        })
                    );
            
            yield return new WaitUntil(() => tutoEnded);

            InputManager.SetAllContexts(contexts);
        }

        private void OnTutoEnd()
        {
            tutoEnded = true;
        }
    }
}
