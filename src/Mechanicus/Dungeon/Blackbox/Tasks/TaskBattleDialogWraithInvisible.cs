/*
 * Plays the Canoptek Wraith invisibility dialog once through TaskBattleDialogPopup. When the
 * dialog was due, the camera is restored to a diagonal yaw and its average zoom.
 */
using System.Collections;
using System.Collections.Generic;
using BehaviorDesigner.Runtime.Tasks;
using ZenveVik.AssetLibrary;
using ZenveVik.Inputs;
using ZenveVik.Utils;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Blackbox.Actions;
using ZenveVik.Engine3D;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.UI;
using Mechanicus.Saves;
using UnityEngine;
using Debug = UnityEngine.Debug;
using Random = UnityEngine.Random;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleDialogWraithInvisible : Task, ITaskInstant
    {
        readonly NodeNecronCanoptekWraith wraith;

        public TaskBattleDialogWraithInvisible(NodeNecronCanoptekWraith wraith)
        {
            this.wraith = wraith;
        }

        public override IEnumerator Execute()
        {
            // Set by the popup constructor when dialogCanoptekWraithInvisible has not ended yet;
            // otherwise it stays false.
            var hasDialog = false;
            yield return Execute(
                new TaskBattleDialogPopup(
                    wraith,
                    AssetLibrary.Get<StoryLibrary>().dialogCanoptekWraithInvisible.messages,
                    SaveManager.Get().dataArk.battle.dialogCanoptekWraithInvisible,
                    ref hasDialog
                )
            );

            // Skips the camera reset when the popup had nothing to play.
            if (hasDialog)
            {
                // Snaps yaw up to a multiple of 90: 10 gives ceil(0.11) = 1, so 90.
                var rotationY = Mathf.Ceil(BattleManager.engine3D.containerCamera.GetRotationY() / 90f) * 90f;
                
                // The snapped yaw plus 45, so 90 becomes 135.
                AppendStep(new StepCameraRotateYTo(BattleManager.engine3D.containerCamera, rotationY + 45f, 0));
                // Zooms back out to the average; the popup has already put the wraith's cinematic
                // zoom back.
                AppendStep(new StepCameraZoomTo(BattleManager.engine3D.containerCamera, BattleManager.engine3D.containerCamera.GetAvgZoom(), 1.0f));
            }
        }
    }
}
