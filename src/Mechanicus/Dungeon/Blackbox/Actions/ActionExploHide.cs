/*
 * Hides exploration and its UI by queuing hide steps in a fixed order: exploration view, explore
 * and shared containers, exploration HUD, meta UI, controls, then the character panel. No game
 * state changes.
 */
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionExploHide : Action
    {
        public ActionExploHide()
        {
        }

        public override void ManageGameEffects()
        {
        }

        public override void ManageSteps()
        {
            AppendStep(new StepExplorationHide());
            AppendStep(new StepUIContainerExploHide());
            AppendStep(new StepUIContainerCommunHide());
            AppendStep(new StepHudContainerHide(UIManager.containerHudExplo));
            AppendStep(new StepUIMetaHide());
            AppendStep(new StepUIControlHide());
            AppendStep(new StepUICharactersHide());
        }
    }
}
