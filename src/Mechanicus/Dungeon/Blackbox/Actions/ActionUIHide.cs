/*
 * Applies no game effects. Its steps hide the exploration, common and battle UI containers, in
 * that order, on the timeline.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionUIHide : Action
    {
        public ActionUIHide() : base() { }

        public override void ManageGameEffects() { }

        public override void ManageSteps()
        {
            // All three steps use the layer and sub-layer from this action's parameters.
            AppendStep(new StepUIContainerExploHide());
            AppendStep(new StepUIContainerCommunHide());
            AppendStep(new StepUIContainerBattleHide()); 
        }
    }
}
