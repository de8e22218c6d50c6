/*
 * Passes the captured dungeon pointer node to the map's RemoveMechanicusPointer when applied, the
 * reverse of the add effect, which is built the same way.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectMapMechanicusPointerRemove : GameEffectItem<Map> {
        private NodeDungeonPointer node;

        public GameEffectMapMechanicusPointerRemove(Map map, NodeDungeonPointer node) : base(map) {
            this.node = node;
        }

        public override void Apply() {
            item.RemoveMechanicusPointer(node);
        }
    }
}
