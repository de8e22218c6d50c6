/*
 * On a room change, queues a step that adds the node's transform as a main object of the battle
 * camera container; no game state changes.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeChangeRoom : ActionItem<Node>
    {
        private readonly Room room;

        public ActionNodeChangeRoom(Node node, Room room ) : base(node) {
            this.room = room;
        }

        public override void ManageGameEffects()
        {
        }

        public override void ManageSteps()
        {
            AppendStep(new StepCameraAddMainObject(BattleManager.engine3D.containerCamera, item.transform));
        }
    }
}
