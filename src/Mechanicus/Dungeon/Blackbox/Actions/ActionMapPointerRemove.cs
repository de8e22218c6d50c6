/*
 * Removes a pointer node from a map's Mechanicus pointers through a single effect. No step is
 * queued, so this action does not touch the pointer's visual.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionMapPointerRemove : ActionItem<Map>
    {
        private NodeDungeonPointer node;

        public ActionMapPointerRemove(Map map, NodeDungeonPointer node) : base(map)
        {
            this.node        = node;
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectMapMechanicusPointerRemove(item, node));
        }

        public override void ManageSteps()
        {
        }
    }
}
