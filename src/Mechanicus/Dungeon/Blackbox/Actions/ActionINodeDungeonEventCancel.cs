/*
 * Cancels a dungeon event by applying the cancel effect to the node and clearing the triggered
 * event with null. It then cleans the dialog reward UI, brings exploration controls back and hides
 * the event UI.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeDungeonEventCancel : ActionItem<INodeDungeonEvent>
    {
        public ActionINodeDungeonEventCancel( INodeDungeonEvent nodeEvent ) : base(nodeEvent) {  }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectINodeDungeonEventCancel(item));
            Apply(new GameEffectDungeonEventTriggered(null));
        }

        public override void ManageSteps()
        {
            AppendStep(new StepUIDungeonEventDialogCleanReward());
            AppendStep(new StepUIExploControlShow());
            AppendStep(new StepUIDungeonEventHide());
        }
    }
}
