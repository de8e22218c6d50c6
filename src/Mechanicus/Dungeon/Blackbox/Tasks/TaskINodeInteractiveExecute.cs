/*
 * Runs one execution of an interactive node. It enables the node first when its first execution
 * requires that, then records the execute action. It may move and rotate the camera, then runs the
 * task the node returns from GetTaskExecute. The disableCamera flag turns off every camera step
 * and the camera-related waits, so group callers can frame several nodes themselves.
 */
using System.Collections;
using UnityEngine;
using ZenveVik.Engine3D;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskINodeInteractiveExecute : TaskItem<INodeInteractive>
    {
        private bool disableCamera;
        
        public TaskINodeInteractiveExecute(
            INodeInteractive nodeInteractive,
            bool disableCamera
        ) : base(nodeInteractive)
        {
            this.disableCamera = disableCamera;
        }

        public override IEnumerator Execute()
        {
           // Runs only when the node asks for it and its execution count is still zero. After that
           // first run, the enable step is skipped.
           if (
                item.NeedEnableOnFirstExecution() == true
                && item.GetCurrentExecution() == 0
            )
            {
                // Runs to completion before the execute action is added, so enable actions and
                // steps come first.
                yield return Execute(new TaskINodeInteractiveEnable(item));
            }

            AddAction(new ActionINodeInteractiveExecute(item));

            // Centering happens only if the caller allows camera moves and the node opts in.
            if (!disableCamera && item.CenterOnNodeWhenExecuted() == true)
            {
                AppendStep(new StepCameraCenter(
                    BattleManager.engine3D.containerCamera,
                    item.GetCenterPosition()
                ));
            }

            if (!disableCamera && item.GetCameraRotation() != null)
            {
                // Turns the camera to the node's Y angle. The step is built with a duration of 1.5
                // and marked instant, and a separate 1.5 second wait is appended after it.
                AppendStep(new StepCameraRotateYTo(
                    BattleManager.engine3D.containerCamera,
                    item.GetCameraRotation().Value,
                    1.5f
                ).SetInstant());
                
                AppendStep(new StepWait(1.5f));
            }

            // Unlike the enable, disable, initialize and post-scan wrappers, this path does not
            // check for null before binding.
            ITaskINodeInteractive task = item.GetTaskExecute();
            task.SetINodeInteractive(item);
            yield return Execute(task);

            // Adds a 0.25 second pause after the node's task, under the same condition as the
            // centering, so centered executions end on a short hold.
            if (!disableCamera && item.CenterOnNodeWhenExecuted() == true)
            {
                AppendStep(new StepWait(0.25f));
            }
        }
    }
}
