/*
 * Plays a controllable turn entity. It clears pending input events and waits for the timeline to
 * empty. It then hands the turn to player control when the owning player is controllable, or to
 * the AI otherwise.
 */
using Mechanicus.Dungeon.Input;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleTurnEntityControllable : Task
    {
        readonly TurnEntityControllable turnEntity;

        public TaskBattleTurnEntityControllable(TurnEntityControllable turnEntity)
        {
            this.turnEntity = turnEntity;
        }

        public override System.Collections.IEnumerator Execute()
        {
            // Clean inputs
            InputEvents.Clean();

            yield return WaitUntilTimelineEmpty.Default;

            // Play
            Entities.INodeControllable nodeControllable = turnEntity.NodeControllable;
            // Controllability is read from the owning player, not from the node itself.
            if (nodeControllable.GetPlayer().isControllable)
            {
                // PLAYABLE PLAY ME
                yield return Execute(new TaskBattleTurnPlayMe(nodeControllable));
            }
            else
            {
                // PLAYABLE PLAY AI
                yield return Execute(new TaskBattleTurnPlayAi(nodeControllable));
            }
        }
    }
}
