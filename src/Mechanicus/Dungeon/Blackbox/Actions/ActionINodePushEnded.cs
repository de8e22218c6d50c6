/*
 * At the end of a push, applies GameEffectINodeWalkable with false, reversing the true set by
 * ActionINodePushBegan. No visual steps are added.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodePushEnded : Blackbox.GameEffects.ActionItem<INode>
    {
        public ActionINodePushEnded(INode node) : base(node)
        {
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectINodeWalkable(item, false, true));
        }
        
        public override void ManageSteps()
        {
        }
    }
}
