/*
 * Carries an attacking node as its item but adds no game effects and no steps.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeAttackEnded : Blackbox.GameEffects.ActionItem<INode>
    {
        
        
        public ActionINodeAttackEnded(INode node) : base(node)
        {
        }

        public override void ManageGameEffects()
        {
        }

        public override void ManageSteps()
        {
        }
    }
}
