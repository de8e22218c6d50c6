/*
 * Marks a dungeon event as started by setting IsStarted, leaving IsEnded untouched; the cancel
 * effect clears both flags again.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectINodeDungeonEventStart : GameEffectItem<INodeDungeonEvent> {
        public GameEffectINodeDungeonEventStart(INodeDungeonEvent dungeonEvent) : base(dungeonEvent) { }

        public override void Apply() {
            item.IsStarted = true;
        }
    }
}
