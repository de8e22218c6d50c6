/*
 * Cancels a dungeon event by setting both IsStarted and IsEnded to false, so neither the start nor
 * the end flag stays set.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectINodeDungeonEventCancel : GameEffectItem<INodeDungeonEvent> {
        public GameEffectINodeDungeonEventCancel(INodeDungeonEvent dungeonEvent) : base(dungeonEvent) { }

        public override void Apply() {
            item.IsStarted = false;
            item.IsEnded = false;
        }
    }
}
