/*
 * Plays the shield Lychguard counter-attack dialog through TaskBattleDialogPopup, which runs only
 * while that dialog's save flag is not yet ended. When the dialog was due, the camera is then
 * turned to a diagonal yaw and zoomed back to its average zoom.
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
    public class TaskBattleDialogLychguardShieldCounterAttack : Task, ITaskInstant
    {
        readonly NodeNecronLychguardShield lychguard;

        public TaskBattleDialogLychguardShieldCounterAttack(NodeNecronLychguardShield lychguard)
        {
            this.lychguard = lychguard;
        }

        public override IEnumerator Execute()
        {
            // Passed by ref into the popup's constructor, which sets it to true if the save flag's
            // isEnded is still false; the value is known as soon as the popup object is built.
            var hasDialog = false;
            yield return Execute(
                new TaskBattleDialogPopup(
                    lychguard,
                    AssetLibrary.Get<StoryLibrary>().dialogNecronLychguardShieldCounterAttack.messages,
                    SaveManager.Get().dataArk.battle.dialogNecronLychguardShieldCounterAttack,
                    ref hasDialog
                )
            );

            // Without a due dialog the popup changed nothing, so the camera is left alone.
            if (hasDialog)
            {
                // Rounds the current yaw up to a multiple of 90: 200 gives ceil(2.22) = 3, so 270.
                var rotationY = Mathf.Ceil(BattleManager.engine3D.containerCamera.GetRotationY() / 90f) * 90f;
                
                // Aims at the snapped yaw plus 45, so 270 becomes 315, a diagonal between two
                // quarter turns.
                AppendStep(new StepCameraRotateYTo(BattleManager.engine3D.containerCamera, rotationY + 45f, 0));
                // Returns from the popup's close-up, which zoomed to 0, to the camera's average
                // zoom.
                AppendStep(new StepCameraZoomTo(BattleManager.engine3D.containerCamera, BattleManager.engine3D.containerCamera.GetAvgZoom(), 1.0f));
            }
        }
    }
}
