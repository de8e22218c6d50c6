/*
 * Plays a scripted awakening for the Szaregon entity: it hides the gameplay UI and battle camera,
 * plays the room's awakening timeline, spawns the entity under the level, phase-shifts it onto the
 * first waypoint, walks it along the path and adds it to the turn order before restoring camera
 * and UI. Most work is queued with AppendStep, and the WaitUntilTimelineEmpty yields drain that
 * queue wherever a later step relies on an earlier one having run. GetPath must run first because
 * every later step reads path.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSzeragonAwakening : Task, ITaskTriggerable
    {
        public NecronLordSzaregon szaregon;

        /// <summary>
        /// Ordered waypoints; the first is where the entity appears, and the last is where it ends
        /// up and where the camera and its first facing are aimed. It needs at least one entry,
        /// since First() and Last() throw on an empty list.
        /// </summary>
        public List<Transform> walkPath;

        /// <summary>
        /// World positions copied from walkPath at the start of each Execute; only this list is
        /// passed to the move step.
        /// </summary>
        private List<Vector3> path;

        public TaskSzeragonAwakening()
        {
        }

        public override IEnumerator Execute()
        {
            GetPath();

            yield return StartTimeline();

            // This 9-second wait is queued after the cinematic steps, so the spawn and walk steps
            // appended later queue behind it.
            AppendStep(new StepWait(9f));

            IEntityControllable entityControllable = szaregon;
            entityControllable.Reset();
            
            Vector3 spawnPosition = path.First();
            Vector3 spawnPositionUnder = spawnPosition;
            // The spawn point is the first waypoint dropped to y = -100, out of view; for example
            // (3, 0, 5) becomes (3, -100, 5) until the teleport step moves it back onto the path.
            spawnPositionUnder.y = -100;

            // The camera is centred instantly on the path's end while it is still hidden, so it
            // already frames the final position when EndTimeline shows it again.
            AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, path.Last(), 0f).SetInstant());
            yield return Execute(new TaskEntitySpawnFactory(entityControllable, spawnPositionUnder));

            INodeControllable nodeControllable = entityControllable.GetNodeControllable();
            AppendStep(new StepGameObjectShow(nodeControllable.Get().gameObject));
            AppendStep(new StepINodeLookAt(nodeControllable, path.Last(), 0f, Ease.InSine).SetInstant());
            // The queue is drained and one more frame passes so the show and facing steps have
            // taken effect before the phase-shift steps act on the node.
            yield return WaitUntilTimelineEmpty.Default;
            yield return new ZenveVik.Utils.YieldInstruction.CustomWaitForNextFrame();

            // The node is first phase-shifted instantly with -1, and only after the next drain is
            // it teleported to the first waypoint and shifted with 1 over 1, so the change plays
            // where the walk begins.
            AppendStep(new StepNodeNecronsPhaseShifting(nodeControllable.Get(), -1f, 0f).SetInstant());
            yield return WaitUntilTimelineEmpty.Default;
            yield return new ZenveVik.Utils.YieldInstruction.CustomWaitForNextFrame();
            
            AppendStep(new StepINodeTeleport(nodeControllable, spawnPosition));
            
            AppendStep(new StepNodeNecronsPhaseShifting(nodeControllable.Get(), 1, 1));
            
            AppendStep(new StepINodeAnimateStateFactory(nodeControllable, NodeConfig.TRIGGER.Walk));
            AppendStep(new StepINodeMove(nodeControllable, path, nodeControllable.GetAttributes().GetValue<AttributeMovementSpeed>()));
            AppendStep(new StepINodeAnimateStateFactory(nodeControllable, NodeConfig.TRIGGER.Walk_End));

            // After the queued walk, this action snaps the node exactly onto the last waypoint
            // before its state is refreshed and it joins the turn order.
            AddAction(new ActionINodeTeleport(nodeControllable, path.Last()));
            yield return Execute(new TaskNodeRefreshState(nodeControllable.Get()));

            AddAction(new ActionTurnEntityAdd(BattleManager.TurnManager, nodeControllable));

            yield return EndTimeline();
        }

        private void GetPath()
        {
            path = new List<Vector3>();
            foreach (Transform p in walkPath)
            {
                path.Add(p.position);
            }
        }

        #region Timeline

        private IEnumerator StartTimeline()
        {
            AppendStep(new StepWait(5));
            AppendStep(new StepShaderGlobalFloat("CinematicMode", 1));

            AppendStep(new StepUIContainerBattleHide());
            AppendStep(new StepUIContainerCommunHide());
            AppendStep(new StepUIHUDContainerExploHide());
            AppendStep(new StepUIHUDContainerBattleHide());

            AppendStep(new StepGameObjectHide(BattleManager.engine3D.containerCamera.gameObject));
            AppendStep(new StepGameObjectShow(BattleManager.room.timelineSzaregonAwake.gameObject));
            AppendStep(new StepPlayableDirectorEvaluate(BattleManager.room.timelineSzaregonAwake));
            AppendStep(new StepUICinematicShow());
            AppendStep(new StepPlayableDirectorPlay(BattleManager.room.timelineSzaregonAwake).SetInstant());
            yield break;
        }

        private IEnumerator EndTimeline()
        {
            AppendStep(new StepGameObjectShow(BattleManager.engine3D.containerCamera.gameObject));
            AppendStep(new StepGameObjectHide(BattleManager.room.timelineSzaregonAwake.gameObject));

            AppendStep(new StepUICinematicHide());

            AppendStep(new StepShaderGlobalFloat("CinematicMode", 0));

            AppendStep(new StepUIContainerBattleShow());
            AppendStep(new StepUIContainerCommunShow());
            AppendStep(new StepUIHUDContainerExploShow());
            AppendStep(new StepUIHUDContainerBattleShow());
            yield break;
        }
        #endregion
    }
}
