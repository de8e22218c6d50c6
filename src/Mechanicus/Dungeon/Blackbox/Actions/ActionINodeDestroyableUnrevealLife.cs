/*
 * The opposite of revealing health: it clears both noosphere-range flags and hides the health bar.
 * Unlike reveal, there is no buff check and no event.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeDestroyableUnrevealLife : ActionINodeDestroyable
    {
        public ActionINodeDestroyableUnrevealLife(INodeDestroyable nodeDestroyable) : base(nodeDestroyable)
        {
            
        }

        public override void ManageGameEffects()
        {
            // Both flags are set false, mirroring the true values that reveal applies.
            Apply(new GameEffectINodeNoospherableHasBeenInWeakNoosphereRange(item, false));
            Apply(new GameEffectINodeNoospherableHasBeenInMainNoosphereRange(item, false));
        }

        public override void ManageSteps()
        {
            AppendStep(new StepHUDINodeDestroyableHealthUnreveal(item));
            AppendStep(new StepUITurnEntitiesRefresh());
        }
    }
}
