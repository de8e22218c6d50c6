/*
 * Runs the start dialogs for every active, alive enemy of the player. For each enemy, its entity
 * type picks one story-library message list and the save flag of the same name, and both are
 * handed to TaskBattleDialogPopup. Each popup is awaited before the next enemy, so dialogs play
 * one after another and each flag plays at most once. A shared hasDialog bool collects whether any
 * dialog was due. If one was, the camera is then turned to a diagonal yaw and zoomed back to its
 * average.
 */
using System.Collections;
using System;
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
    public class TaskBattleDialogUnitStart : Task, ITaskInstant
    {
        public override IEnumerator Execute()
        {
            // Starts false; each popup constructor ORs in whether its flag was still unplayed, so
            // it ends true if at least one dialog was due.
            var hasDialog = false;
            // Iteration order decides which unit of a type is framed, because only the first popup
            // for a flag plays.
            foreach (var nodeControllable in SearchINodeControllableFactory.GetAllEnemyActiveAlive(DungeonManager.GetMechanicus().GetPlayer()))
            {
                // Enemy types not named in any case match nothing, play no dialog and leave
                // hasDialog unchanged.
                switch (nodeControllable.GetEntity().GetEntityType())
                {
                    // Acanthrites read dialogCanoptekAcanthriteStart from both the story library
                    // and the save data; the library entry supplies the lines and the save entry
                    // decides whether they play.
                    case EntityDataBase.TYPE.NECRON_CANOPTEK_ACANTHRITE:
                        yield return Execute(
                            new TaskBattleDialogPopup(
                                nodeControllable,
                                AssetLibrary.Get<StoryLibrary>().dialogCanoptekAcanthriteStart.messages,
                                SaveManager.Get().dataArk.battle.dialogCanoptekAcanthriteStart,
                                ref hasDialog
                            )
                        );
                        break;
                    // This is the start dialog only; the Spyder spawn dialog in
                    // TaskBattleDialogSpyderSpawn has its own flag, so each can play once on its
                    // own.
                    case EntityDataBase.TYPE.NECRON_CANOPTEK_SPYDER:
                        yield return Execute(
                            new TaskBattleDialogPopup(
                                nodeControllable,
                                AssetLibrary.Get<StoryLibrary>().dialogCanoptekSpyderStart.messages,
                                SaveManager.Get().dataArk.battle.dialogCanoptekSpyderStart,
                                ref hasDialog
                            )
                        );
                        break;
                    // NECRON_SCARAB is paired with the dialogCanoptekScarabStart list and flag, as
                    // named.
                    case EntityDataBase.TYPE.NECRON_SCARAB:
                        yield return Execute(
                            new TaskBattleDialogPopup(
                                nodeControllable,
                                AssetLibrary.Get<StoryLibrary>().dialogCanoptekScarabStart.messages,
                                SaveManager.Get().dataArk.battle.dialogCanoptekScarabStart,
                                ref hasDialog
                            )
                        );
                        break;
                    // Wraith popups take the extra branch in TaskBattleDialogPopup that sets the
                    // cinematic zoom to -6 and restores it afterwards. The invisibility dialog
                    // uses a different flag.
                    case EntityDataBase.TYPE.NECRON_CANOPTEK_WRAITH:
                        yield return Execute(
                            new TaskBattleDialogPopup(
                                nodeControllable,
                                AssetLibrary.Get<StoryLibrary>().dialogCanoptekWraithStart.messages,
                                SaveManager.Get().dataArk.battle.dialogCanoptekWraithStart,
                                ref hasDialog
                            )
                        );
                        break;
                    // If several Deathmarks are alive, the first in search order is framed. The
                    // popup for any later one finds isEnded already set and does nothing.
                    case EntityDataBase.TYPE.NECRON_DEATHMARK:
                        yield return Execute(
                            new TaskBattleDialogPopup(
                                nodeControllable,
                                AssetLibrary.Get<StoryLibrary>().dialogNecronDeathmarkStart.messages,
                                SaveManager.Get().dataArk.battle.dialogNecronDeathmarkStart,
                                ref hasDialog
                            )
                        );
                        break;
                    // The library list and the save flag are read again on each match, so a flag
                    // ended by an earlier popup is seen here.
                    case EntityDataBase.TYPE.NECRON_CRYPTEK:
                        yield return Execute(
                            new TaskBattleDialogPopup(
                                nodeControllable,
                                AssetLibrary.Get<StoryLibrary>().dialogNecronCryptekStart.messages,
                                SaveManager.Get().dataArk.battle.dialogNecronCryptekStart,
                                ref hasDialog
                            )
                        );
                        break;
                    // Plain and heavy destroyers are separate enum cases with separate flags, so
                    // playing one dialog does not end the other.
                    case EntityDataBase.TYPE.NECRON_DESTROYER:
                        yield return Execute(
                            new TaskBattleDialogPopup(
                                nodeControllable,
                                AssetLibrary.Get<StoryLibrary>().dialogNecronDestroyerStart.messages,
                                SaveManager.Get().dataArk.battle.dialogNecronDestroyerStart,
                                ref hasDialog
                            )
                        );
                        break;
                    // The popup shows the Flayed One's name on the HUD only when its node is also
                    // INodeDestroyable.
                    case EntityDataBase.TYPE.NECRON_FLAYED_ONE:
                        yield return Execute(
                            new TaskBattleDialogPopup(
                                nodeControllable,
                                AssetLibrary.Get<StoryLibrary>().dialogNecronFlayedOneStart.messages,
                                SaveManager.Get().dataArk.battle.dialogNecronFlayedOneStart,
                                ref hasDialog
                            )
                        );
                        break;
                    // NECRON_DESTROYER_HEAVY is paired with the dialogNecronHeavyDestroyerStart
                    // list and flag.
                    case EntityDataBase.TYPE.NECRON_DESTROYER_HEAVY:
                        yield return Execute(
                            new TaskBattleDialogPopup(
                                nodeControllable,
                                AssetLibrary.Get<StoryLibrary>().dialogNecronHeavyDestroyerStart.messages,
                                SaveManager.Get().dataArk.battle.dialogNecronHeavyDestroyerStart,
                                ref hasDialog
                            )
                        );
                        break;
                    // Gauss immortals read dialogImmortalGaussStart on both the library side and
                    // the save side.
                    case EntityDataBase.TYPE.NECRON_IMMORTAL_GAUSS:
                        yield return Execute(
                            new TaskBattleDialogPopup(
                                nodeControllable,
                                AssetLibrary.Get<StoryLibrary>().dialogImmortalGaussStart.messages,
                                SaveManager.Get().dataArk.battle.dialogImmortalGaussStart,
                                ref hasDialog
                            )
                        );
                        break;
                    // The Tesla case does not share the Gauss flag, so both immortal dialogs can
                    // appear in one battle when both types are present.
                    case EntityDataBase.TYPE.NECRON_IMMORTAL_TESLA:
                        yield return Execute(
                            new TaskBattleDialogPopup(
                                nodeControllable,
                                AssetLibrary.Get<StoryLibrary>().dialogImmortalTeslaStart.messages,
                                SaveManager.Get().dataArk.battle.dialogImmortalTeslaStart,
                                ref hasDialog
                            )
                        );
                        break;
                    // The Lord dialog plays like the others: the camera is centred beside the
                    // unit, then the story UI is shown with input blocked.
                    case EntityDataBase.TYPE.NECRON_LORD:
                        yield return Execute(
                            new TaskBattleDialogPopup(
                                nodeControllable,
                                AssetLibrary.Get<StoryLibrary>().dialogNecronLordStart.messages,
                                SaveManager.Get().dataArk.battle.dialogNecronLordStart,
                                ref hasDialog
                            )
                        );
                        break;
                    // Shield Lychguards have this start dialog and, separately, the counter-attack
                    // dialog run by TaskBattleDialogLychguardShieldCounterAttack, each with its
                    // own flag.
                    case EntityDataBase.TYPE.NECRON_LYCHGUARD_SHIELD:
                        yield return Execute(
                            new TaskBattleDialogPopup(
                                nodeControllable,
                                AssetLibrary.Get<StoryLibrary>().dialogNecronLychguardShieldStart.messages,
                                SaveManager.Get().dataArk.battle.dialogNecronLychguardShieldStart,
                                ref hasDialog
                            )
                        );
                        break;
                    // NECRON_LYCHGUARD_SPEAR is paired with the
                    // dialogNecronLychguardWarscytheStart entries in both the library and the save
                    // data.
                    case EntityDataBase.TYPE.NECRON_LYCHGUARD_SPEAR:
                        yield return Execute(
                            new TaskBattleDialogPopup(
                                nodeControllable,
                                AssetLibrary.Get<StoryLibrary>().dialogNecronLychguardWarscytheStart.messages,
                                SaveManager.Get().dataArk.battle.dialogNecronLychguardWarscytheStart,
                                ref hasDialog
                            )
                        );
                        break;
                    // The two praetorian types are separate cases, each with its own list and
                    // flag.
                    case EntityDataBase.TYPE.NECRON_PRAETORIAN_PC:
                        yield return Execute(
                            new TaskBattleDialogPopup(
                                nodeControllable,
                                AssetLibrary.Get<StoryLibrary>().dialogNecronPraetorianPcStart.messages,
                                SaveManager.Get().dataArk.battle.dialogNecronPraetorianPcStart,
                                ref hasDialog
                            )
                        );
                        break;
                    // NECRON_PRAETORIAN_ROC maps to the dialogNecronPraetorianRoCStart list and
                    // flag.
                    case EntityDataBase.TYPE.NECRON_PRAETORIAN_ROC:
                        yield return Execute(
                            new TaskBattleDialogPopup(
                                nodeControllable,
                                AssetLibrary.Get<StoryLibrary>().dialogNecronPraetorianRoCStart.messages,
                                SaveManager.Get().dataArk.battle.dialogNecronPraetorianRoCStart,
                                ref hasDialog
                            )
                        );
                        break;
                    // Vargards get dialogNecronVargardStart; a Vargard already introduced in an
                    // earlier battle is skipped because its flag stays ended.
                    case EntityDataBase.TYPE.NECRON_VARGARD:
                        yield return Execute(
                            new TaskBattleDialogPopup(
                                nodeControllable,
                                AssetLibrary.Get<StoryLibrary>().dialogNecronVargardStart.messages,
                                SaveManager.Get().dataArk.battle.dialogNecronVargardStart,
                                ref hasDialog
                            )
                        );
                        break;
                    // Warriors are the last listed type; if several Warriors are alive, only one
                    // plays the dialog, because its flag is then ended.
                    case EntityDataBase.TYPE.NECRON_WARRIOR:
                        yield return Execute(
                            new TaskBattleDialogPopup(
                                nodeControllable,
                                AssetLibrary.Get<StoryLibrary>().dialogNecronWarriorStart.messages,
                                SaveManager.Get().dataArk.battle.dialogNecronWarriorStart,
                                ref hasDialog
                            )
                        );
                        break;
                }
            }

            // The camera is reset only when at least one dialog was due; otherwise it is left
            // exactly as it was.
            if (hasDialog)
            {
                // Rounds yaw up to a multiple of 90: 100 gives ceil(1.11) = 2, so 180; exactly 90
                // stays 90.
                var rotationY = Mathf.Ceil(BattleManager.engine3D.containerCamera.GetRotationY() / 90f) * 90f;

                // Adds 45 to the snapped yaw, so 180 becomes 225, a diagonal between two quarter
                // turns.
                AppendStep(new StepCameraRotateYTo(BattleManager.engine3D.containerCamera, rotationY + 45f, 0));
                // Undoes the popups' zoom-to-0 close-up by returning to the camera's average zoom.
                AppendStep(new StepCameraZoomTo(BattleManager.engine3D.containerCamera, BattleManager.engine3D.containerCamera.GetAvgZoom(), 1.0f));
            }
        }
    }
}
