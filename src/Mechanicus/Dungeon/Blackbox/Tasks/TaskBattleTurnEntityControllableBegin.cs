/*
 * Starts a controllable turn entity. It hides the Necron turn banner and then, unless the entity
 * is delayed, plays the unit's selection sound attached to the camera and begins its turn.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleTurnEntityControllableBegin : Task
    {
        readonly TurnEntityControllable turnEntity;

        public TaskBattleTurnEntityControllableBegin(TurnEntityControllable turnEntity)
        {
            this.turnEntity = turnEntity;
        }

        public override System.Collections.IEnumerator Execute()
        {
            // The hide is appended before the delay check, so the banner is hidden even for
            // delayed entities.
            AppendStep(new StepUITurnNecronHide());

            // A delayed entity gets no selection sound and no TaskBattleTurnBegin, so no
            // cinematic, refresh, end check or begin-turn buffs run for it here.
            if (((ITurnEntity)turnEntity).IsDelayed)
                yield break;

            // Begin
            INodeControllable nodeControllable = turnEntity.NodeControllable;

            /// Selection sound
            if (!string.IsNullOrEmpty(nodeControllable.GetSfxSelection()))
            {
                // The sound plays only when the controllable has a non-empty selection event.
                AppendStep(new StepFmodEventPlayOneShotAttached(nodeControllable.GetSfxSelection(), BattleManager.engine3D.containerCamera.gameObject));
            }

            yield return Execute(new TaskBattleTurnBegin(nodeControllable));
        }
    }
}
