/*
 * Replaces a dungeon event's EventDialog with the dialog captured at construction. The dialog is
 * held by reference until Apply assigns it, and whatever dialog was there before is overwritten.
 */
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects {
    public class GameEffectINodeDungeonEventUpdateDialog : GameEffectItem<INodeDungeonEvent> {
        private DungeonEventDialog dialog;

        public GameEffectINodeDungeonEventUpdateDialog(INodeDungeonEvent dungeonEvent, DungeonEventDialog dialog) : base(dungeonEvent) {
            this.dialog = dialog;
        }

        public override void Apply() {
            item.EventDialog = dialog;
        }
    }
}
