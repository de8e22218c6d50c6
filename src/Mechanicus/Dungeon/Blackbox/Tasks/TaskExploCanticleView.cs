/*
 * Shows a list of canticles on screen and keeps the task running until the player closes it.
 * CanExecute refuses to run when the list passed to the constructor is empty. Execute queues a
 * sound, the canticle panel and the canticle input context, then waits on the close flag. Activate
 * subscribes to the close input; Deactivate unsubscribes and queues another close step, so the
 * panel is closed when the task is deactivated as well as when the close input fires.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ZenveVik.Inputs;
using ZenveVik.Utils.Fmod;
using Mechanicus.Config;
using Mechanicus.Data.Canticles;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;
using UnityEngine;
using ZenveVik.Utils;
using UnityEngine.Analytics;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskExploCanticleView : Task, ITaskActive, ITaskRestricted
    {
        /// <summary>
        /// Set only by the close handler; the wait at the end of Execute finishes once it is true.
        /// </summary>
        private bool close;
        
        private List<Canticle> canticles;

        public TaskExploCanticleView(List<Canticle> canticles)
        {
            this.canticles = canticles;
        }

        public bool CanExecute()
        {
            Debug.Log($"Canticles: {DungeonManager.canticles.Count}");
            // The check uses the list given to the constructor, not the count logged above; a list
            // of 0 canticles makes the task not runnable.
            if (canticles.Count < 1)
            {
                return false;
            }

            return true;
        }

        public override IEnumerator Execute()
        {
            AppendStep(new StepFmodEventPlayOneShot("event:/UI/M_UI_apparition_Menu_Cantiques", 0));

            // Cantics
            DungeonManager.canticles.Shuffle();
            AppendStep(new StepUICanticleShow(canticles));

            // Wait
            AppendStep(new StepInputContext<InputContextUICanticle>());
            yield return new WaitUntil(() => close);
        }

        void ITaskActive.Activate()
        {
            InputManager.Get<InputContextUICanticle, InputInterpreterUICanticle>().OnCanticleCloseTriggered += OnCanticleCloseTriggered;
        }

        void ITaskActive.Deactivate()
        {
            InputManager.Get<InputContextUICanticle, InputInterpreterUICanticle>().OnCanticleCloseTriggered -= OnCanticleCloseTriggered;
            AppendStep(new StepUICanticleClose());
        }

        private void OnCanticleCloseTriggered()
        {
            AppendStep(new StepUICanticleClose());
            close = true;
        }
    }
}
