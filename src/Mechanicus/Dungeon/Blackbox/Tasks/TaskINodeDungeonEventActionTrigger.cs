/*
 * Runs the actions of a dungeon event choice as a chain of sub-tasks. Execute first queues
 * optional reward-cleaning and fight-preparation steps. It then expands the actions, swaps rewards
 * that cannot be granted for fallback actions, and sorts the result by priority. Each action's
 * trigger task is then run, bound to this event node. SetIsFightVictoryAction returns the task
 * itself so it can be chained onto the constructor.
 */
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskINodeDungeonEventActionTrigger : TaskItem<INodeDungeonEvent>, ITaskInstant
    {
        private IEnumerable<DungeonEventDialogAction> dialogActions;
        private bool cleanReward;
        private readonly bool eventNoDialog;

        /// <summary>
        /// Handed to every trigger task in the loop, so it must be set before Execute runs.
        /// </summary>
        private bool isFightVictoryAction;

        public TaskINodeDungeonEventActionTrigger(INodeDungeonEvent nodeEvent, IEnumerable<DungeonEventDialogAction> dialogActions, bool cleanReward = true, bool eventNoDialog = false) : base(nodeEvent)
        {
            this.dialogActions = dialogActions;
            this.cleanReward = cleanReward;
            this.eventNoDialog = eventNoDialog;
        }

        public TaskINodeDungeonEventActionTrigger SetIsFightVictoryAction(bool value)
        {
            this.isFightVictoryAction = value;

            return this;
        }

        public override IEnumerator Execute()
        {
            if (cleanReward)
            {
                AppendStep(new StepUIDungeonEventDialogCleanReward());
            }

            // Only in no-dialog mode, and only for fight events, are the fight panel sound and the
            // fight preparation music queued here.
            if (eventNoDialog)
            {
                if (this.item.GetDungeonEvent().type == DungeonEvent.TYPE.FIGHT)
                {
                    AppendStep(new StepFmodEventPlayOneShot("event:/UI/UI_EXPLORATION/M_EXPLO_Panneau_FIGHT"));
                    AppendStep(new StepFmodEventInstanceStartMusicPreparationFight());
                }
            }

            // Builds the list that is actually run: each action from GetActions is copied over
            // unless it is an ungrantable reward of a known type.
            List<DungeonEventDialogAction> dialogActionsFallback = new List<DungeonEventDialogAction>();
            foreach (DungeonEventDialogAction action in DungeonEventDialogAction.GetActions(dialogActions))
            {
                DungeonEventDialogActionReward actionReward = action as DungeonEventDialogActionReward;
                // An ungrantable reward is replaced by type: BONUS becomes a fresh reward-data
                // action, and MALUS or DAMAGED becomes an awakening increase. Any other type, and
                // every reward on a glyph event, falls through and is kept as is.
                if (actionReward != null && !actionReward.CanReward() && this.item.GetDungeonEvent().type != DungeonEvent.TYPE.GLYPH)
                {
                    if (actionReward.GetActionType() == DungeonEventDialogAction.TYPE.BONUS)
                    {
                        DungeonEventDialogActionRewardData newAction = new DungeonEventDialogActionRewardData();
                        dialogActionsFallback.Add(newAction);
                        continue;
                    }
                    else if (actionReward.GetActionType() == DungeonEventDialogAction.TYPE.MALUS ||
                        actionReward.GetActionType() == DungeonEventDialogAction.TYPE.DAMAGED)
                    {
                        DungeonEventDialogActionRewardIncreaseAwakening newAction = new DungeonEventDialogActionRewardIncreaseAwakening();
                        dialogActionsFallback.Add(newAction);
                        continue;
                    }
                }

                dialogActionsFallback.Add(action);
            }
            // OrderBy is a stable sort, so equal priorities keep the order built above; e.g.
            // priorities 2, 1, 2 run as the 1 first, then both 2s in their original order.
            dialogActionsFallback = dialogActionsFallback
                .OrderBy((DungeonEventDialogAction action) =>
                {
                    return action.GetPriorityLevel();
                })
                .ToList();

            foreach (DungeonEventDialogAction dialogAction in dialogActionsFallback)
            {
                ITaskDialogAction task = dialogAction.GetTaskTrigger();
                // An action without a trigger task is skipped and the rest still run.
                if (task == null)
                {
                    continue;
                }

                task.SetINodeDungeonEvent(item);
                task.SetIsVictoryAction(isFightVictoryAction);

                yield return Execute(task);
            }
        }
    }
}
