/*
 * Sets the current room through a game effect, then queues a step that clears the battle camera
 * container's main objects, such as node transforms added on a room change.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionSetRoom : Action
    {
        private Room room;

        public ActionSetRoom(Room room)
        {
            this.room = room;
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectSetRoom(room));
        }

        public override void ManageSteps()
        {
            AppendStep(new StepCameraClearMainObjects(BattleManager.engine3D.containerCamera));
        }
    }
}
