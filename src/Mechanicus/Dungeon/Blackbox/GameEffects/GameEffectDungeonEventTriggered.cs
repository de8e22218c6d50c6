/*
 * Stores the captured node event as DungeonManager.dungeonEvent when Apply runs, replacing any
 * event that was held before.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectDungeonEventTriggered : GameEffect
    {
        private INodeDungeonEvent nodeEvent;

        public GameEffectDungeonEventTriggered(INodeDungeonEvent nodeEvent)
        {
            this.nodeEvent = nodeEvent;
        }

        public override void Apply()
        {
            DungeonManager.dungeonEvent = nodeEvent;
        }
    }
}
