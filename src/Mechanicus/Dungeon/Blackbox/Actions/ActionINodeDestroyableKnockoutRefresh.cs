/*
 * Overwrites a knocked-out node's revive countdown with a given value, through a game effect only.
 * No HUD step is queued, so any display update must come from elsewhere.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeDestroyableKnockoutRefresh : ActionItem<INodeDestroyable>
    {
        /// <summary>
        /// Passed unchanged to the countdown effect, with no clamping or range check here.
        /// </summary>
        int countdownValue;

        public ActionINodeDestroyableKnockoutRefresh(INodeDestroyable nodeDestroyable, int countdownValue) : base(nodeDestroyable)
        {
            this.countdownValue = countdownValue;
        }
        
        public override void ManageGameEffects()
        {
            Apply(new GameEffectINodeDestroyableKnockoutCountdown(item, countdownValue));
        }

        public override void ManageSteps()
        {
            
        }
    }
}
