/*
 * Displays the UIExploMissionStart screen with missionName and nbDeployment in Start and completes
 * on the first Update, so the timeline does not wait for that screen to close.
 */
using Mechanicus.Dungeon.UI;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepExplorationShowMission : Step
    {
        private readonly string missionName;
        private readonly int nbDeployment;

        private float elapsedTime;

        public StepExplorationShowMission(string missionName, int nbDeployment)
        {
            this.missionName = missionName;
            this.nbDeployment = nbDeployment;
        }

        public override void Start()
        {
            UIManager.GetUI<UIExploMissionStart>().Display(missionName, nbDeployment);
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }

        public override void End()
        {
        }
    }
}
