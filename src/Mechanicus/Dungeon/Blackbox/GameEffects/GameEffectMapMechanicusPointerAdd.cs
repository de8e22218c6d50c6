/*
 * Hands the captured dungeon pointer node to the map's AddMechanicusPointer when applied; the
 * remove effect passes a node to RemoveMechanicusPointer instead.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectMapMechanicusPointerAdd : GameEffectItem<Map> {
        private NodeDungeonPointer node;

        public GameEffectMapMechanicusPointerAdd(Map map, NodeDungeonPointer node) : base(map) {
            this.node = node;
        }

        public override void Apply() {
            item.AddMechanicusPointer(node);
        }
    }
}
