/*
 * Plays the Canoptek Spyder spawn dialog once through TaskBattleDialogPopup. When that dialog was
 * due, the camera is brought back to a diagonal yaw and its average zoom.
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
    public class TaskBattleDialogSpyderSpawn : Task, ITaskInstant
    {
        readonly NodeNecronCanoptekSpider spyder;

        public TaskBattleDialogSpyderSpawn(NodeNecronCanoptekSpider spyder)
        {
            this.spyder = spyder;
        }

        public override IEnumerator Execute()
        {
            // Becomes true only if the popup constructor finds dialogCanoptekSpyderSpawn not yet
            // ended; this flag is separate from the Spyder start flag.
            var hasDialog = false;
            yield return Execute(
                new TaskBattleDialogPopup(
                    spyder,
                    AssetLibrary.Get<StoryLibrary>().dialogCanoptekSpyderSpawn.messages,
                    SaveManager.Get().dataArk.battle.dialogCanoptekSpyderSpawn,
                    ref hasDialog
                )
            );

            // If the dialog had already played, the popup did nothing and the camera needs no
            // reset.
            if (hasDialog)
            {
                // Snaps yaw up to a multiple of 90: -30 gives ceil(-0.33) = 0, so 0.
                var rotationY = Mathf.Ceil(BattleManager.engine3D.containerCamera.GetRotationY() / 90f) * 90f;
                
                // Snapped yaw plus 45, so 0 becomes 45.
                AppendStep(new StepCameraRotateYTo(BattleManager.engine3D.containerCamera, rotationY + 45f, 0));
                // Zooms out from the popup's close-up to the camera's average zoom.
                AppendStep(new StepCameraZoomTo(BattleManager.engine3D.containerCamera, BattleManager.engine3D.containerCamera.GetAvgZoom(), 1.0f));
            }
        }
    }
}
