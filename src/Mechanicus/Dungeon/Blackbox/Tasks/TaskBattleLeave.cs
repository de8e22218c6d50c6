/*
 * Tears down the battle and returns to exploration. It fades to a loading screen and deactivates
 * room items. It moves every playable mechanicus unit into the "Exploration" scene and clears
 * battle state. Then it unloads the battle room's scene, fades back in and starts the exploration
 * task from the battle data.
 */
using System.Collections;
using ZenveVik.Utils;
using ZenveVik.Utils.YieldInstruction;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleLeave : Task
    {
        public TaskBattleLeave() { } 

        public override IEnumerator Execute()
        {            
            BlackboxManager.SetCamera(null);
            AppendStep(new StepUIPostFXMatrix(ZenveVik.AssetLibrary.AssetLibrary.Get<UIDungeonLibrary>().matPostFXBattleStart, 2f, false, false, false));
            AppendStep(new StepUILoadingShow(0));
            
            // Room items are deactivated from two sources: those under the battle object and those
            // found by the general room-item search.
            AddAction(new ActionBattleHide());
            foreach (var roomItemBattle in BattleManager.go.GetComponentsInChildren<IGroupRoomItemSearchable>())
            {
                roomItemBattle.Deactivate();
            }
            
            foreach (var roomItemOutsideOfBattle in SearchIRoomItemFactory.GetAll())
            {
                roomItemOutsideOfBattle.Deactivate();
            }
            
            foreach (var player in DungeonManager.GetAllMechanicusPlayable())
            {
                AddAction(new ActionINodeControllableSetActive(player, false));
                // Unparenting comes first because SceneManager.MoveGameObjectToScene only moves
                // root objects; without it the units would be unloaded along with the battle
                // scene.
                player.Get().gameObject.transform.SetParent(null);
                SceneManager.MoveGameObjectToScene(player.Get().gameObject, SceneManager.GetSceneByName("Exploration"));
            }
            
            BattleManager.Clean();
            yield return new CustomWaitForNextFrame();
            AppendStep(new StepCameraBounds(BattleManager.engine3D.containerCamera, null));
            yield return WaitUntilTimelineEmpty.Default;
            // The battle room's scene is unloaded only once the queued steps have finished.
            // Exploration then becomes the active scene, where Unity places newly created objects.
            yield return SceneManager.UnloadSceneAsync(BattleManager.room.gameObject.scene);
            SceneManager.SetActiveScene(SceneManager.GetSceneByName("Exploration"));
            
            AppendStep(new StepWait(1.5f));
            
            AddAction(new ActionExploShow(false, Vector2.zero));
            AppendStep(new StepUILoadingHide(2f));
            AppendStep(new StepUIPostFXMatrix(ZenveVik.AssetLibrary.AssetLibrary.Get<UIDungeonLibrary>().matPostFXBattleStart, 2f, true, true, false));
            
            BlackboxManager.StartCleanTask(new TaskExploStartFromBattle(BattleManager.battleData));
        }
    }
}
