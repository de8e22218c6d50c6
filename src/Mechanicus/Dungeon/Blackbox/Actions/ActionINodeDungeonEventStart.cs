/*
 * Starts a dungeon event node by applying the start effect to it. No steps are queued, so this
 * action changes state only and shows nothing itself.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeDungeonEventStart : ActionItem<INodeDungeonEvent>
    {
        public ActionINodeDungeonEventStart( INodeDungeonEvent nodeEvent ) : base(nodeEvent) {  }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectINodeDungeonEventStart(item));
        }

        public override void ManageSteps()
        {
          
        }
    }
}
