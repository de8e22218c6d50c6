/*
 * Plays out a throne lord's rise. It clears the throne's lord link and initializes the entity
 * stored on the throne. It then teleports that node to the spawn collider's position and swaps the
 * battle music. Next it frames the camera in front of the lord, plays the Throne_End animation,
 * waits, and removes the not-walkable spawn collider. Finally it adds the lord to the turn order
 * and returns the camera to a 45-degree offset at average zoom. spawnedNode and spawnedEntity are
 * the values the throne initialize task assigns, so that task has to have run successfully first.
 */
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskINodeInteractiveThroneExecute : TaskINodeInteractive<NodeThrone>
    {
        public TaskINodeInteractiveThroneExecute()
        {
        }

        /// <summary>
        /// Always returns true, so this check never refuses a throne execution.
        /// </summary>
        public static bool CanExecute(INodeInteractive nodeInteractive)
        {
            return true;
        }

        public override IEnumerator Execute()
        {
            // Guid.Empty clears the link that the initialize task set to the lord's unique id.
            AddAction(new ActionNodeThroneSetLord(nodeInteractive, System.Guid.Empty));
            yield return Execute(new TaskEntityInitialize(nodeInteractive.spawnedEntity));
            
            AddAction(new ActionINodeTeleport(nodeInteractive.spawnedNode, nodeInteractive.colliderNotWalkableSpawn.transform.position, true));
            
            AppendStep(new StepFmodEventInstanceStopBattleMusic(3.0f));
            // The new track is chosen from the current room's data and the dungeon difficulty, and
            // is started after the stop step.
            var music = ZenveVik.AssetLibrary.AssetLibrary.Get<SoundLibrary>().GetBattleMusic(BattleManager.room.roomData, true, DungeonManager.GetDifficulty());
            AppendStep(new StepFmodEventInstanceStartBattleMusic(music, 2.0f));
            
            // The point lies 1.5 units from the node's center along the pivot's yaw plus 160
            // degrees. For example, a pivot yaw of 0 gives a horizontal direction rotated 160
            // degrees from forward. The same angle drives the camera rotation step below.
            var destination = nodeInteractive.spawnedNode.GetCenterPosition() + Quaternion.Euler(0.0f, nodeInteractive.spawnedNode.Get().pivot.transform.eulerAngles.y + 160.0f, 0.0f) * Vector3.forward * 1.5f;
            
            AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, destination, 0.0f).SetInstant());
            AppendStep(new StepCameraZoomTo(BattleManager.engine3D.containerCamera, 0.0f, 1.0f));
            AppendStep(new StepCameraRotateYTo(BattleManager.engine3D.containerCamera, nodeInteractive.spawnedNode.Get().pivot.transform.eulerAngles.y + 160.0f, 1.0f));
            AppendStep(new StepINodeAnimateStateFactory(nodeInteractive.spawnedNode, Config.NodeConfig.TRIGGER.Throne_End));
            AppendStep(new StepWait(4.5f));
            // Removing the spawn collider lets the grid treat that spot normally once the rise
            // sequence has been appended.
            yield return Execute(new TaskGridNodeRemoveCollider(nodeInteractive.colliderNotWalkableSpawn));
            
            AddAction(new ActionTurnEntityAdd(BattleManager.TurnManager, nodeInteractive.spawnedNode));
            // Rounds the camera yaw up to the next multiple of 90, then adds 45. For example, 100
            // gives ceil(1.11) = 2, then 180, then 225. An exact 90 stays 90 and becomes 135.
            var angle = Mathf.Ceil(BattleManager.engine3D.containerCamera.GetRotationY() / 90) * 90;
            AppendStep(new StepCameraRotateYTo(BattleManager.engine3D.containerCamera, angle + 45.0f));
            AppendStep(new StepCameraZoomTo(BattleManager.engine3D.containerCamera, BattleManager.engine3D.containerCamera.GetAvgZoom(), 1.0f));
        }
    }
}
