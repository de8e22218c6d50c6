/*
 * Shows exploration and its UI through queued steps, with no game state changes. Containers and
 * the exploration HUD come first, then an optional drop sequence at the start room. Meta UI,
 * cognition points, controls, the awakening gauge when active, and the panels of living playable
 * Mechanicus follow.
 */
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;
using static Mechanicus.ArkMechanicus.UI.StoryManager;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionExploShow : Action
    {
        private readonly bool showIntro;
        /// <summary>
        /// Read only when showIntro is true, as the target of the drop step.
        /// </summary>
        private readonly Vector3 startRoomPosition;

        public ActionExploShow( bool showIntro,Vector3 startRoomPosition)
        {
            this.showIntro = showIntro;
            this.startRoomPosition = startRoomPosition;
        }

        public override void ManageGameEffects()
        {
        }

        public override void ManageSteps()
        {
            AppendStep(new StepExplorationShow());
            AppendStep(new StepUIContainerExploShow());
            AppendStep(new StepUIContainerCommunShow());
            AppendStep(new StepHudContainerShow(UIManager.containerHudExplo));
            
            if (showIntro)
            {
                AppendStep(new StepArvusDrop(startRoomPosition));
                
            }
            AppendStep(new StepUIMetaShow());
            AppendStep(new StepUICognitionPointsUpdate(DungeonManager.GetMechanicus()));
            AppendStep(new StepUIExploControlShow());
            AppendStep(new StepUIExploControlRefreshEvacuate());
            // The gauge UI is shown only when the dungeon constraints report the awakening gauge
            // as active.
            if(SearchDungeonConstraints.AwakeningGaugeActive()){
                AppendStep(new StepUIDungeonAwakeShow());
            }
            AppendStep(new StepUICharactersExploEnable(DungeonManager.GetAllMechanicusPlayableNotDead()));
        }
    }
}
