/*
 * Marks a dungeon event as ended by setting IsEnded; IsStarted is left as it was, and only the
 * cancel effect clears both.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectINodeDungeonEventEnd : GameEffectItem<INodeDungeonEvent> {
        public GameEffectINodeDungeonEventEnd(INodeDungeonEvent dungeonEvent) : base(dungeonEvent) { }

        public override void Apply() {
            item.IsEnded = true;
        }
    }
}
