/*
 * Ends a dungeon event with the end effect, then clears the triggered event by passing null. The
 * steps match a cancel: the dialog reward UI is cleaned, exploration controls come back and the
 * event UI is hidden.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeDungeonEventEnd : ActionItem<INodeDungeonEvent>
    {
        public ActionINodeDungeonEventEnd( INodeDungeonEvent nodeEvent ) : base(nodeEvent) {  }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectINodeDungeonEventEnd(item));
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
