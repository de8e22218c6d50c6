/*
 * Plays a story dialog about one unit a single time, keyed by a save-side state. Unless that state
 * is already ended, Execute marks it ended and waits for the timeline to drain. It then queues a
 * sound, camera steps that frame the unit from its yaw plus 160, an optional HUD name label and
 * the story UI. It waits again, then undoes the wraith zoom, the label and the input block.
 * Callers pass a bool by ref to the constructor to learn up front whether a dialog is due, and use
 * it to restore the camera afterwards.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.AssetLibrary;
using ZenveVik.Inputs;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Blackbox.Actions;
using ZenveVik.Engine3D;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleDialogPopup : Task, ITaskInstant
    {
        readonly INodeControllable nodeControllable;
        readonly List<StoryManager.StoryMessage> messages;
        /// <summary>
        /// Save-side state shared with every popup built on the same field; its isEnded flag is
        /// what stops the dialog from playing twice.
        /// </summary>
        readonly SaveDataArkMechanicusBattle.BattleDialogState dialogState;

        /// <summary>
        /// Input contexts captured when the story UI step starts, then put back at the end of
        /// Execute.
        /// </summary>
        List<InputContext> contexts;

        public TaskBattleDialogPopup(
            INodeControllable nodeControllable,
            List<StoryManager.StoryMessage> messages,
            SaveDataArkMechanicusBattle.BattleDialogState dialogState,
            ref bool hasDialog
        )
        {
            this.nodeControllable = nodeControllable;
            this.messages = messages;
            this.dialogState = dialogState;
            // Set in the constructor rather than in Execute, so the caller's flag is ready as soon
            // as the task is built; the OR keeps a true left by an earlier popup.
            hasDialog = hasDialog || !dialogState.isEnded;
        }

        public override IEnumerator Execute()
        {
            // Already played: no sound, camera, UI or input change happens.
            if (dialogState.isEnded) yield break;

            // Marked before any waiting, so once one popup for this state has started, any later
            // one for the same state yields nothing.
            dialogState.isEnded = true;
            // Lets steps already on the timeline finish before the camera is taken over.
            yield return WaitUntilTimelineEmpty.Default;
            
            const float distance = 1.5f;
            // Read before the -6 cinematic zoom step is queued, so it holds the value to restore
            // afterwards.
            var oldZoomCinematic = BattleManager.engine3D.containerCamera.GetZoomCinematic();
            // Point 1.5 along the unit's yaw plus 160 from its centre: for yaw 0 the direction is
            // (sin 160, 0, cos 160), so the offset is about (0.51, 0, -1.41).
            var destination = nodeControllable.GetCenterPosition()
                      + Quaternion.Euler(0f, nodeControllable.Get().pivot.transform.eulerAngles.y + 160, 0) * Vector3.forward * distance;

            AppendStep(new StepFmodEventPlayOneShot("event:/SFX/M_Sfx_zoom_sur_Ennemies"));
            
            // Only wraiths get the -6 cinematic zoom, and only they get it restored after the
            // dialog.
            if (nodeControllable is NodeNecronCanoptekWraith)
            {
                AppendStep(
                    new StepCameraSetCinematicZoom(
                        BattleManager.engine3D.containerCamera,
                        -6f
                    )
                );
            }
            
            // Centres on the offset point; only this step is made instant, while the zoom and turn
            // that follow take 1f.
            AppendStep(
                new StepCameraCenter(
                    BattleManager.engine3D.containerCamera,
                    destination
                ).SetInstant()
            );
            
            AppendStep(
                new StepCameraZoomTo(
                    BattleManager.engine3D.containerCamera,
                    0f,
                    1f
                )
            );

            // Uses the same yaw plus 160 as destination, so the camera's angle matches the side it
            // was centred on.
            AppendStep(
                new StepCameraRotateYTo(
                    BattleManager.engine3D.containerCamera,
                    nodeControllable.Get().pivot.transform.eulerAngles.y + 160,
                    1f
                )
            );
            
            // Units that are not INodeDestroyable get no name label, and the hide step below is
            // skipped for them as well.
            var nodeDestroyable = nodeControllable as INodeDestroyable;
            if (nodeDestroyable != null)
            {
                AppendStep(
                    new StepHUDINodeTextInfoShow(nodeControllable, -1)
                        .SetLine1(nodeDestroyable.GetName(), Color.white)
                );
            }

            // Input is captured and blocked inside the step-started callback, so it happens when
            // the story step begins, not when it is queued.
            AppendStep(
                new StepUIStoryMainShow(messages)
                    .SetStepStarted(() =>
                    {
                        contexts = InputManager.GetAllContexts().ToList();
                        // Slots 0 and 1 are both set to InputContextNone while the story is shown.
                        InputManager.SetContext<InputContextNone>(0);
                        InputManager.SetContext<InputContextNone>(1);
                    })
            );
            
            // Waits for the camera steps and the story UI to finish before the restore steps are
            // queued.
            yield return WaitUntilTimelineEmpty.Default;

            if (nodeControllable is NodeNecronCanoptekWraith)
            {
                AppendStep(
                    new StepCameraSetCinematicZoom(
                        BattleManager.engine3D.containerCamera,
                        oldZoomCinematic
                    )
                );
            }

            if (nodeDestroyable != null)
            {
                AppendStep(
                    new StepHUDINodeTextInfoHide(nodeControllable)
                );
            }
            
            // Restores the contexts captured when the story step started.
            InputManager.SetAllContexts(contexts);
        }
    }
}
