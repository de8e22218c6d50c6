/*
 * Idle state of exploration. While it runs, the camera can move but not rotate. Activate switches
 * to the exploration idle input context and subscribes five input handlers; Deactivate switches to
 * no input context and removes the same five. Each handler either opens a window or starts a
 * blackbox routine, such as leaving the mission, skipping the tutorial, triggering a dungeon event
 * or viewing canticles.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    using System.Collections;
    using System;
    using ZenveVik.Inputs;
    using Mechanicus.Data.Canticles;
    using Mechanicus.Dungeon.Data.Level;
    using Mechanicus.Dungeon.Entities;
    using Mechanicus.Dungeon.Input;
    using Mechanicus.Dungeon.Timelines;
    using Mechanicus.Dungeon.UI;
    using Mechanicus.Saves;
    using Mechanicus.UI.Window;

    public class TaskExploIdle : Task, ITaskActive
    {
        /// <summary>
        /// Raised before an evacuation, with the mission and the number of canticles already used.
        /// </summary>
        public static event Action<Mechanicus.Data.Missions.Mission, int> OnMissionEvacute;

        public override IEnumerator Execute()
        {
            yield return Execute(
                new TaskCameraControl(DungeonManager.engine3D.containerCamera)
                    .SetActiveRotation(false)
                    .SetActiveMove(true));
        }

        void ITaskActive.Activate()
        {
            // Every handler added here is removed in Deactivate, so repeated activations do not
            // stack subscriptions.
            this.AppendStep(new StepInputContext<InputContextExploIdle>());
            InputManager.Get<InputContextExploIdle, InputInterpreterUI>().OnMissionCancel +=
                OnMissionCancel;
            InputManager.Get<InputContextExploIdle, InputInterpreterUI>().OnSkipTutorial +=
                OnSkipTutorial;
            InputManager.Get<InputContextExploIdle, InputInterpreterUIExploIdle>()
                .OnEventTriggered += OnEventTriggered;
            InputManager.Get<InputContextExploIdle, InputInterpreterUI>().OnBtnMenuClicked +=
                OnBtnMenuClicked;
            InputManager.Get<InputContextExploIdle, InputInterpreterUICanticle>()
                .OnCanticleOpenTriggered += OnOpenCanticle;
        }

        void ITaskActive.Deactivate()
        {
            this.AppendStep(new StepInputContext<InputContextNone>());
            InputManager.Get<InputContextExploIdle, InputInterpreterUI>().OnMissionCancel -=
                OnMissionCancel;
            InputManager.Get<InputContextExploIdle, InputInterpreterUI>().OnSkipTutorial -=
                OnSkipTutorial;
            InputManager.Get<InputContextExploIdle, InputInterpreterUIExploIdle>()
                .OnEventTriggered -=
                OnEventTriggered;
            InputManager.Get<InputContextExploIdle, InputInterpreterUI>().OnBtnMenuClicked -=
                OnBtnMenuClicked;
            InputManager.Get<InputContextExploIdle, InputInterpreterUICanticle>()
                .OnCanticleOpenTriggered -= OnOpenCanticle;
        }

        // INPUTS
        private void OnMissionCancel()
        {
            // Cancelling the mission is ignored in every test mode except NONE and DUNGEON.
            if (DungeonManager.testMod != DungeonManager.TEST_MOD.NONE
                && DungeonManager.testMod != DungeonManager.TEST_MOD.DUNGEON) return;
            StartBlackboxRoutine(this.GoToArkMechanicus());
        }

        private void OnSkipTutorial()
        {
            // The tutorial can be skipped only outside test modes.
            if (DungeonManager.testMod != DungeonManager.TEST_MOD.NONE) return;
            StartBlackboxRoutine(this.SkipTutorial());
        }

        // ROUTINE
        private IEnumerator GoToArkMechanicus()
        {
            if (OnMissionEvacute != null)
                OnMissionEvacute(
                    DungeonManager.mission,
                    DungeonManager.canticlesUsed.Count
                );

            // An evacuation is recorded as a FAILED mission, and saving stays on by default.
            yield return Execute(
                new TaskExploGoToArkMechanicus(Mechanicus.Data.Missions.MissionData.MISSION_STATE.FAILED));
        }

        private IEnumerator SkipTutorial()
        {
            yield return Execute(
                new TaskSkipTutorial());
        }

        // EVENTS
        private void OnEventTriggered(INodeDungeonEvent nodeEvent)
        {
            // The event is triggered in a blackbox routine, not in the input callback.
            StartBlackboxRoutine(this.TriggerEvent(nodeEvent));
        }

        private IEnumerator TriggerEvent(INodeDungeonEvent nodeEvent)
        {
            yield return Execute(new TaskINodeDungeonEventTrigger(nodeEvent));
        }

        // ------------------
        private void OnBtnMenuClicked()
        {
            // The input provider is turned off before the pause menu opens.
            InputManager.SetProviderActive(false);

            UIManager.windowManager.Open<UIWindowMenuPauseDungeon>();
        }

        private void OnOpenCanticle()
        {
            StartBlackboxRoutine(OpenCanticle());
        }

        private IEnumerator OpenCanticle()
        {
            // Only canticles not yet used are offered.
            yield return Execute(new TaskExploCanticleView(
                DungeonManager.canticles.FindAll(
                    c => !DungeonManager.canticlesUsed.Contains(c))));

            // Once the canticle view finishes, a new idle task is run to return to idle.
            yield return Execute(new TaskExploIdle());
        }
    }
}
