/*
 * Drives one dungeon event while its dialog is open. The constructor resolves the dialog info for
 * the event node. Execute optionally shows the dialog, swaps the trigger and exploration controls
 * for the event panel, and then runs the first-room tutorial popup. While the task is active,
 * event input is routed to it. A choice, picked directly or by index, runs that choice's actions
 * as a nested task, and a close request runs a cancel task for the event.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;
using ZenveVik.Inputs;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Saves;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Libraries;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskExploEventDialog : TaskItem<INodeDungeonEvent>, ITaskActive
    {
        /// <summary>
        /// Resolved once in the constructor from the node's EventDialog; Execute uses only its
        /// dungeonEventDialog.
        /// </summary>
        private DungeonEventDialogInfo dialogInfo;

        /// <summary>
        /// Passed unchanged to every action-trigger task started from a choice.
        /// </summary>
        private bool cleanReward;
        /// <summary>
        /// When false, Execute skips the dialog-show action but still hides the trigger and the
        /// controls and shows the event panel.
        /// </summary>
        private bool showDialog;
        private bool isFirstTime;

        public TaskExploEventDialog(INodeDungeonEvent nodeEvent, bool cleanReward = true, bool showDialog = true, bool isFirstTime = false) : base(nodeEvent)
        {
            this.cleanReward = cleanReward;
            this.showDialog = showDialog;
            this.isFirstTime = isFirstTime;
            this.dialogInfo = nodeEvent.EventDialog.GetDialogInfo(nodeEvent);
        }

        public override IEnumerator Execute()
        {
            if (showDialog)
            {
                AddAction<ActionDungeonEventDialogShow>(new ActionDungeonEventDialogShow(item, dialogInfo.dungeonEventDialog));
            }
            AppendStep(new StepUIDungeonEventTriggerHide(item));
            AppendStep(new StepUIExploControlHide());
            AppendStep(new StepUIDungeonEventShow(item, isFirstTime));

            yield return Execute(new TaskTutorialPopup(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoExploFirstRoom.messages, SaveManager.Get().dataArk.story.tutoExploFirstRoom));
        }

        void ITaskActive.Activate()
        {
            // Activate and Deactivate mirror each other: the event input context plus three
            // subscriptions on entry, and the none context plus the same three removals on exit.
            AppendStep(new StepInputContext<InputContextExploEvent>());
            InputManager.Get<InputContextExploEvent, InputInterpreterUIExploEvent>().OnDialogEventActionTriggered += OnDialogEventActionTriggered;
            InputManager.Get<InputContextExploEvent, InputInterpreterUIExploEvent>().OnDialogEventActionIndexTriggered += OnDialogEventActionIndexTriggered;
            
            InputManager.Get<InputContextExploEvent, InputInterpreterUIExploEvent>().OnEventCloseTriggered += OnEventCloseTriggered;
        }

        void ITaskActive.Deactivate()
        {
            AppendStep(new StepInputContext<InputContextNone>());
            InputManager.Get<InputContextExploEvent, InputInterpreterUIExploEvent>().OnDialogEventActionTriggered -= OnDialogEventActionTriggered;
            InputManager.Get<InputContextExploEvent, InputInterpreterUIExploEvent>().OnDialogEventActionIndexTriggered -= OnDialogEventActionIndexTriggered;
            
            InputManager.Get<InputContextExploEvent, InputInterpreterUIExploEvent>().OnEventCloseTriggered -= OnEventCloseTriggered;
        }

        /// <summary>
        /// Maps a numbered input to an action currently listed by the event UI. With three actions,
        /// index 1 selects actions[1], while -1 or 3 are ignored, as are a null list and an action
        /// with no info.
        /// </summary>
        private void OnDialogEventActionIndexTriggered (int index)
        {
            List<UIExploEventAction> actions = UIManager.GetUI<UIExploEvent>().GetActions();
            if (actions == null)
            {
                return;
            }
            if (index < 0 || index >= actions.Count)
            {
                return;
            }

            DungeonEventDialogActionInfo actionInfo = actions[index].GetInfo();
            if (actionInfo == null)
            {
                return;
            }

            OnDialogEventActionTriggered(actionInfo);
        }

        /// <summary>
        /// The parameter hides the field of the same name, so only the chosen action's info is used
        /// here. A glyph choice raises its glyph count in the save before the actions run.
        /// </summary>
        private void OnDialogEventActionTriggered(DungeonEventDialogActionInfo dialogInfo)
        {
            if (dialogInfo.eventDialogChoice.isGlyph)
            {
				SaveManager.Get().dataArk.story.IncreaseGlyph(dialogInfo.eventDialogChoice.glyph);
			}

            StartBlackboxRoutine(TriggerDialogAction(dialogInfo.eventDialogChoice));
        }

        private IEnumerator TriggerDialogAction(DungeonEventDialogChoice dialogChoice)
        {
            yield return Execute(new TaskINodeDungeonEventActionTrigger(item, dialogChoice.GetActions(), cleanReward));
        }

        private void OnEventCloseTriggered(INodeDungeonEvent nodeEvent)
        {
            // Cancels the node passed by the input event rather than the task's item.
            StartBlackboxRoutine(CloseEvent(nodeEvent));
        }

        private IEnumerator CloseEvent(INodeDungeonEvent nodeEvent)
        {
            yield return Execute(new TaskINodeDungeonEventCancel(nodeEvent));
        }
    }
}
