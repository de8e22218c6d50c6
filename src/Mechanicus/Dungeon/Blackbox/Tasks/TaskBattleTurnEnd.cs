/*
 * Ends one controllable's turn once the timeline has drained. Units turn toward their closest
 * enemies, then the node's battle turn, its equipment and its buffs end in that order. Control UI
 * is then hidden and the camera zooms back. The skills bar is hidden only for controllables owned
 * by the Mechanicus player.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Data.Level;
using System.Collections;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleTurnEnd : Task
    {
        readonly INodeControllable nodeControllable;

        public TaskBattleTurnEnd(INodeControllable nodeControllable)
        {
            this.nodeControllable = nodeControllable;
        }

        public override IEnumerator Execute()
        {
            // Waits for pending steps, so end-of-turn work does not start while earlier actions
            // are still playing.
            yield return WaitUntilTimelineEmpty.Default;
            
            // Units look at enemies
            yield return Execute(new TaskUnitsLookAtClosestEnemies(180));

            // End controllable
            yield return Execute(new TaskNodeBattleTurnEnd(nodeControllable.Get()));

            // Equipment end turn
            yield return Execute(new TaskIEquipmentEndTurn(nodeControllable));

            // Buffs end turn
            yield return Execute(new TaskINodeBuffableEndTurn(nodeControllable as INodeBuffable));

            /// Back to default camera position
            AppendStep(new StepUIControlHide());
            // Appended after the control UI hide, so the camera move follows it on the timeline.
            AppendStep(new StepCameraZoomTo(BattleManager.engine3D.containerCamera, -30, 1));

            /// Hide control ui if necessary
            if (nodeControllable.GetNodePlayer() == DungeonManager.GetMechanicus())
            {
                AppendStep(new StepUISkillsHide(.5f));
            }
        }
    }
}
