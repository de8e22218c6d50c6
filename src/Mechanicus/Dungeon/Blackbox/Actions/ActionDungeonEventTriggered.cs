/*
 * Marks a dungeon event node as the triggered event through a game effect, except for door events,
 * which are ignored.
 */
using System;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionDungeonEventTriggered : Action
    {
      
        INodeDungeonEvent nodeEvent;
        public ActionDungeonEventTriggered( INodeDungeonEvent nodeEvent ) {
            this.nodeEvent = nodeEvent;
        }

        public override void ManageGameEffects()
        {
             // Door events return early, so the triggered event keeps its earlier value; no steps
             // are queued in either case.
             if (nodeEvent is INodeDungeonEventDoor)
             {
                 return;
             }
            Apply(new GameEffectDungeonEventTriggered(nodeEvent));
        }

        public override void ManageSteps()
        {
        }
    }
}
