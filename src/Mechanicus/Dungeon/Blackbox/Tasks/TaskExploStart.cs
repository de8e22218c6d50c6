/*
 * Brings up the exploration view in a given room, either fully or, with initializeOnly, only up to
 * the camera, map and pointers. It bounds the camera to the map, refreshes objectives, hides the
 * map, and adds one map pointer at the room's position for each playable Mechanicus node. It then
 * centers the camera on the room and moves the map to it. The full path goes on to check the
 * cinematic's DUNGEON_START trigger, show the exploration view, refresh idle state and offer the
 * exploration tutorial.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Utils.YieldInstruction;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Level.Battles;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mechanicus.Dungeon.UI;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Libraries;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskExploStart : Task
    {
        private RoomTile room;
        /// <summary>
        /// When true, Execute stops once the map and event indicator are ready, which skips the
        /// cinematic, the show action, the idle refresh and the tutorial.
        /// </summary>
        private bool initializeOnly;

        public TaskExploStart(RoomTile room, bool initializeOnly = false)
        {
            this.room = room;
            this.initializeOnly = initializeOnly;
        }

        public override IEnumerator Execute()
        {
            AppendStep(new StepCameraBounds(DungeonManager.engine3D.containerCamera, DungeonManager.map.GetCameraBounds()));

            yield return Execute(new TaskDungeonObjectivesRefresh(DungeonManager.mission));

            AddAction(new ActionMapHide(DungeonManager.map));

            Vector2 startRoomPosition = room.GetPosition();
            int nb = 0;
            foreach (INodePlayable mechanicusNode in DungeonManager.GetAllMechanicusPlayable())
            {
                yield return Execute(new TaskMapPointerAdd(DungeonManager.map, startRoomPosition, AssetLibrary.Get<UIDungeonLibrary>().prefabPointerMechanicus, mechanicusNode));
                nb++;
            }

            // The camera is centered before TaskMapGoToRoom, so the view is already on the room
            // when the map moves there.
            AppendStep(new StepCameraCenter(DungeonManager.engine3D.containerCamera, room.transform.position, 0f, 0f));

            yield return Execute(new TaskMapGoToRoom(DungeonManager.map, room.GetPosition(), true));
            AppendStep(new StepUIEventIndicatorInitialize());

            if (initializeOnly)
            {
                yield break;
            }

            yield return Execute(new TaskCinematicCheck(DungeonManager.cinematic, Cinematic.TRIGGERS.DUNGEON_START));

            AddAction(new ActionExploShow(true, room.transform.position));

            yield return Execute(new TaskExploRefreshIdle());

            // The tutorial is offered last, after the exploration view is shown and idle state is
            // refreshed.
            yield return Execute(new TaskTutorialPopup(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoExploExplained.messages, SaveManager.Get().dataArk.story.tutoExploExplained));
        }
    }
}
