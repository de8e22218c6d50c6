/*
 * Raises the dungeon awakening gauge by nb and carries the consequences through. It snapshots the
 * alarm level, queues the increase action and refreshes the modifiers. If the level changed, it
 * shows a blocking popup and then a tutorial. It then activates each awakable node whose awake
 * level the current alarm level has reached, and finally raises OnAwakeIncrease with the current
 * and maximum gauge values. The whole task does nothing while the awakening gauge is inactive.
 */
using System;
using System.Collections;
using ZenveVik.AssetLibrary;
using ZenveVik.Inputs;
using ZenveVik.Utils.YieldInstruction;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskDungeonAwakeIncrease : Task, ITaskInstant
    {
        /// <summary>
        /// Amount added to the gauge, passed unchanged to ActionDungeonAwakeIncrease.
        /// </summary>
        private int nb;

        /// <summary>
        /// Starts false and is only ever set to true, by OnContinueTriggered; NewLevel waits on it
        /// before hiding the popup.
        /// </summary>
        private bool newLevelEnded;

        public static event Action<int, int> OnAwakeIncrease;

        public TaskDungeonAwakeIncrease (int nb)
        {
            this.nb = nb;
        }

        public override IEnumerator Execute ()
        {
            if (!SearchDungeonConstraints.AwakeningGaugeActive())
            {
                yield break;
            }

            // Captured before the increase so the comparison after the modifier refresh can detect
            // a level change; a different level afterwards triggers NewLevel.
            AWAKE_LEVEL level = DungeonManager.dungeonAwakeGauge.GetCurrentAlarmLevel();
            AddAction(new ActionDungeonAwakeIncrease(nb));
            yield return Execute(new TaskDungeonModifierRefresh());

            if (level != DungeonManager.dungeonAwakeGauge.GetCurrentAlarmLevel())
            {
                yield return NewLevel();
            }
            
            foreach (INodeAwakable nd in SearchINodeAwakableFactory.GetAll())
            {
                // Nodes whose awake level is above the current alarm level are skipped. Nodes at
                // an equal or lower level are activated, then auto-executed if they are also
                // INodeInteractive.
                if (DungeonManager.dungeonAwakeGauge.GetCurrentAlarmLevel() < nd.GetAwakeLevel())
                {
                    continue;
                }

                yield return Execute(new TaskINodeAwakableActivate(nd));
                yield return Active(nd as INodeInteractive);
            }

            if (OnAwakeIncrease != null)
            {
                OnAwakeIncrease(DungeonManager.dungeonAwakeGauge.GetAwakeValue(), DungeonManager.dungeonAwakeGauge.GetMaxAwakeValue());
            }
        }

        private IEnumerator NewLevel ()
        {
            DungeonModifier modifier = DungeonManager.GetDungeonModifier(DungeonManager.dungeonAwakeGauge.GetCurrentAlarmLevel());
            AppendStep(new StepInputContext<InputContextUINecronAwakening>());
            AppendStep(new StepUIDungeonAwakePopupShow(modifier));
            
            // Subscribing just before the wait and unsubscribing right after means only a continue
            // press while this popup is up sets newLevelEnded.
            InputManager.Get<InputContextUINecronAwakening, InputInterpreterUINecronAwakening>().OnContinueTriggered += OnContinueTriggered;
            yield return new WaitUntil(() => newLevelEnded);
            InputManager.Get<InputContextUINecronAwakening, InputInterpreterUINecronAwakening>().OnContinueTriggered -= OnContinueTriggered;
            
            AppendStep(new StepUIDungeonAwakePopupHide());
            AppendStep(new StepInputContext<InputContextNone>());

            // The tutorial runs only after the popup is hidden and the input context is reset to
            // none.
            yield return Execute(new TaskTutorialPopup(UITutoStoryManager.POSITION.MIDDLE,
                AssetLibrary.Get<StoryLibrary>().tutoExploAwakeIncrease.messages,
                SaveManager.Get().dataArk.story.tutoExploAwakeIncrease, 0f));
        }

        void OnContinueTriggered ()
        {
            newLevelEnded = true;
        }

        /// <summary>
        /// The as-cast in the loop gives null for nodes that are not interactive, and those nodes
        /// stop here without further tasks.
        /// </summary>
        private IEnumerator Active (INodeInteractive nodeInteractive)
        {
            if (nodeInteractive == null)
            {
                yield break;
            }
            
            yield return Execute(new TaskINodeInteractiveAutoExecuteWhenAwakeGaugeIncrease(nodeInteractive, false));
        }
    }
}
