/*
 * For input context T, shows its playable node as selected when the task starts and listens for
 * node-button clicks while active. Each click starts SelectNode as a blackbox routine. Deactivate
 * removes the listener and queues the unselect step, so the selection shown in the UI follows the
 * task's active period.
 */
using ZenveVik.Inputs;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;
using System.Collections;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskUIControl<T> : Task, ITaskSubMultiple where T : InputContext
    {
        readonly INodePlayable nodePlayable;

        public TaskUIControl(INodePlayable nodePlayable)
        {
            this.nodePlayable = nodePlayable;
        }

        public override IEnumerator Execute()
        {
            AppendStep(new StepUICharactersSelect(nodePlayable));
            yield break;
        }

        void ITaskActive.Activate()
        {
            InputManager.Get<T, InputInterpreterUI>().OnBtnNodePlayableClicked += OnBtnNodePlayableClicked;
        }

        void ITaskActive.Deactivate()
        {
            InputManager.Get<T, InputInterpreterUI>().OnBtnNodePlayableClicked -= OnBtnNodePlayableClicked;

            AppendStep(new StepUICharactersUnSelect(nodePlayable));
        }

        TaskConfig.SUBTASK_TYPE ITaskSub.GetSubTaskType()
        {
            return TaskConfig.SUBTASK_TYPE.UI;
        }

        void OnBtnNodePlayableClicked(INodeControllable nodeControllable)
        {
            StartBlackboxRoutine(SelectNode(nodeControllable));
        }

        IEnumerator SelectNode(INodeControllable nodeControllable)
        {
            yield break;
        }
    }
}
