/*
 * Ticks down the revive countdown of a dead unit owned by the necron player, and revives the unit
 * once the countdown reaches zero. Camera and health-bar feedback are queued only when the unit is
 * scanned, while the countdown action and state refresh run either way.
 */
using System.Collections;
using ZenveVik.Utils;
using I2.Loc;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleRevive : TaskItem<Entities.INodeDestroyable>
    {
        public TaskBattleRevive(Entities.INodeDestroyable nodeDestroyable) : base(nodeDestroyable) { }
        
        public override IEnumerator Execute()
        {
            // Living units and units of any other player leave without change.
            if (item.NotDead())
            {
                yield break;
            }

            if (item.GetNodePlayer() != DungeonManager.GetNecron())
            {
                yield break;
            }

            if (item.IsScanned())
            {
                AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, item.GetCenterPosition(), 2));
                AppendStep(new StepHUDINodeDestroyableHealthShow(item, -1));
                AppendStep(new StepWait(1f));
                AppendStep(new StepFmodEventPlayOneShotDelayed("event:/SFX/M_Necrons_HUD_Reanimate_Cooldown_2D"));
            }
            
            // Passes the current countdown minus one, so a value of 1 gives 0, the case in which
            // the check below lets the revive go ahead; a value of 2 gives 1 and the task stops
            // after the refresh.
            AddAction(new ActionINodeDestroyableKnockoutRefresh(item, item.ReviveCountdown - 1));
            yield return Execute(new TaskNodeRefreshState(item.Get(), true, true));

            if (item.IsScanned())
            {
                AppendStep(new StepWait(1f));
                AppendStep(new StepHUDINodeDestroyableHealthHide(item));
            }

            if (item.ReviveCountdown > 0)
            {
                yield break;
            }

            AppendStep(new StepWait(0.4f));
            AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, item.GetCenterPosition(), 2).SetWaitTime(0.8f));
            AppendStep(new StepHUDINodeTextInfoShow(item, 3).SetLine1(ScriptLocalization.HUD.ReanimationProtocol, Color.white));
            // The revive subtask runs after the camera move and reanimation text are queued; the
            // final wait holds back whatever follows until all these steps have played.
            yield return Execute(new TaskINodeDestroyableRevive(item));

            if (item.IsScanned())
            {
                AppendStep(new StepHUDINodeDestroyableHealthShow(item, -1));
                AppendStep(new StepWait(2f));
                AppendStep(new StepHUDINodeDestroyableHealthHide(item));
            }

            yield return WaitUntilTimelineEmpty.Default;
        }
        
    }
}
