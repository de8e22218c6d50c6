using Mechanicus.Data.Missions;
using Mechanicus.Saves;
using System.Collections;
using Mechanicus.Dungeon.Timelines;
using UnityEngine.Analytics;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkipTutorial : Task
    {
        public TaskSkipTutorial() : base()
        {

        }

        public override IEnumerator Execute()
        {
            AnalyticsEvent.TutorialSkip("tutorial_1");
            
            AppendStep(new StepUIStoryHide());
            SaveManager.Get().dataArk.SkipTutorial();
            SaveManager.Get().dataArk.currentDeployment.Reset();
            yield return Execute(new TaskExploGoToArkMechanicus(MissionData.MISSION_STATE.FAILED,true));
        }
    }
}
