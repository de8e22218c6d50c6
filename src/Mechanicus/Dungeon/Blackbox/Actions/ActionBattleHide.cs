/*
 * Builds the ordered list of steps that take down the battle view: the battle itself, the story
 * UI, the game object of each Mechanicus playable node, then the battle, shared, HUD, meta,
 * control, character and turn-order UI layers. ManageGameEffects is empty, so this action changes
 * nothing in the game state and only queues steps, in the order they are appended.
 */
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;
using System;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionBattleHide : Action
    {
        public ActionBattleHide () : base ()
        {
        }

        public override void ManageGameEffects ()
        {
        }

        public override void ManageSteps ()
        {
            AppendStep (new StepBattleHide ());
            AppendStep (new StepUIStoryHide ());
            // One hide step is added for each node that GetAllMechanicusPlayable returns when the
            // steps are built; nodes added after that are not hidden by this action.
            foreach (INodePlayable node in DungeonManager.GetAllMechanicusPlayable ()) {
                AppendStep (new StepGameObjectHide (node.Get ().gameObject));
            }
            AppendStep (new StepUIContainerBattleHide ());
            AppendStep (new StepUIContainerCommunHide ());
            AppendStep (new StepHudContainerHide (UIManager.containerHudBattle));
            AppendStep (new StepUIMetaHide ());
            AppendStep (new StepUIControlHide ());
            AppendStep (new StepUICharactersHide ());
            AppendStep (new StepUITurnEntitiesHide ());
        }
    }
}
