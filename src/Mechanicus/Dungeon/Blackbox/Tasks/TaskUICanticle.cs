/*
 * UI subtask that listens for the canticle-open input while active, then lets the player choose
 * among the canticles not yet used and executes the current turn entity. Execute does nothing, and
 * all the work comes from the Activate and Deactivate subscription. Tutorial missions cannot
 * execute it.
 */
using System.Collections;
using System.Linq;
using ZenveVik.Inputs;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Input;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskUICanticle : Task, ITaskSubMultiple, ITaskRestricted
    {
        public TaskUICanticle()
        {
        }

        bool ITaskRestricted.CanExecute()
        {
            // Returns false only when a mission exists and is a tutorial; with no mission the task
            // may run.
            if (DungeonManager.mission != null && DungeonManager.mission.isTutorial)
            {
                return false;
            }
            
            return true;
        }

        public override IEnumerator Execute()
        {
            yield break;
        }

        void ITaskActive.Activate()
        {
            InputManager.Get<InputContextControlUnit, InputInterpreterUICanticle>().OnCanticleOpenTriggered += OnOpenCanticle;
        }

        void ITaskActive.Deactivate()
        {
            // Deactivate must remove the same handler it added, or later activations would stack
            // handlers and open the choice several times per input.
            InputManager.Get<InputContextControlUnit, InputInterpreterUICanticle>().OnCanticleOpenTriggered -= OnOpenCanticle;
        }

        TaskConfig.SUBTASK_TYPE ITaskSub.GetSubTaskType()
        {
            return TaskConfig.SUBTASK_TYPE.UI;
        }

        private void OnOpenCanticle()
        {
            StartBlackboxRoutine(OpenCanticle());
        }

        private IEnumerator OpenCanticle()
        {
            // Offers only canticles absent from canticlesUsed; with A, B and C known and B used,
            // the choice gets A and C.
            yield return Execute(new TaskCanticleChoose(DungeonManager.canticles.FindAll(c => !DungeonManager.canticlesUsed.Contains(c)),
                    true)
                .SetBaseCanticle(true));
            yield return Execute(new TaskBattleTurnEntityExecuteCurrent());
        }
    }
}
