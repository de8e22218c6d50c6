/*
 * Unselect action for a node whose player is controllable. It applies one walkability effect to
 * the node and queues the visual steps that end its selection.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{    
    public class ActionINodeControllableUnSelectMe : ActionItem<INodeControllable>
    {
        public ActionINodeControllableUnSelectMe(INodeControllable nodeControllable) 
            : base(nodeControllable)
        {
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectINodeWalkable(item, false, true));
        }

        public override void ManageSteps()
        {
            // Steps are appended in order: the selection-end animation first, then the HUD
            // unselect, then, for destroyable nodes only, hiding the health bar and the text info.
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Selection_End, true));
            AppendStep(new StepHUDINodeUnSelect(item));
            if (item is INodeDestroyable nodeDestroyable)
            {
                AppendStep(new StepHUDINodeDestroyableHealthHide(nodeDestroyable));
                AppendStep(new StepHUDINodeTextInfoForceHide(item));
            }
        }
    }
}
