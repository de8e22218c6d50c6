/*
 * At the start of a push, applies GameEffectINodeWalkable with true to the pushed node.
 * ActionINodePushEnded passes false at the end. No steps are queued.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodePushBegan : Blackbox.GameEffects.ActionItem<INode>
    {
        public ActionINodePushBegan(INode node, INode nodePusher) : base(node)
        {
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectINodeWalkable(item, true, true));
        }
        
        public override void ManageSteps()
        {
        }
    }
}
