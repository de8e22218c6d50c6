/*
 * Template for running a group of interactive nodes. Subclasses supply the candidate nodes, the
 * task for each pass, and a hook that runs before each node. Execute keeps only nodes that pass
 * the execute constraints and splits them by whether they can be triggered simultaneously. The
 * first pass frames those nodes with the camera and starts them on staggered step layers. The
 * second pass runs the remaining nodes one by one, waiting for the timeline to empty around each.
 * It ends by running TaskBattleDialogUnitStart.
 */
using System.Collections;
using System.Collections.Generic;
using ZenveVik.Engine3D;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using ZenveVik.Utils.YieldInstruction;
using Mechanicus.Dungeon.Data.Level;
using Pathfinding;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public abstract class TaskINodeInteractiveExecuteTriggerAll : Task
    {
        protected abstract IEnumerable<INodeInteractive> GetNodeInteractives();
        protected abstract Task GetTaskExecuteFirstPass(INodeInteractive nodeInteractive);
        protected abstract Task GetTaskExecuteSecondPass(INodeInteractive nodeInteractive);
        protected abstract IEnumerator BeforeExecute(INodeInteractive nodeInteractive);

        protected TaskINodeInteractiveExecuteTriggerAll() { }

        public override IEnumerator Execute()
        {
            // Resets a shared static counter on TaskINodeInteractiveFlayedOneSpawnExecute at the
            // start of every group run.
            TaskINodeInteractiveFlayedOneSpawnExecute.nbSpawnIndex = 0;

            // Lazy; the constraint check runs once while the split loop below enumerates it.
            IEnumerable<INodeInteractive> nodeInteractives = GetAvailableNodeInteractives();

            List<INodeInteractive> firstPassInteractives = new List<INodeInteractive>();
            List<INodeInteractive> secondPassInteractives = new List<INodeInteractive>();

            //Separate the computation for each case
            foreach (INodeInteractive nodeInteractive in nodeInteractives)
            {
                if (nodeInteractive.CanBeTriggeredSimultaneously() == true)
                {
                    firstPassInteractives.Add(nodeInteractive);
                }
                else
                {
                    secondPassInteractives.Add(nodeInteractive);
                }
            }

            //FIRST PASS
            if (firstPassInteractives.Count > 0)
            {
                // Lets earlier steps finish before the camera is reframed for the group.
                yield return WaitUntilTimelineEmpty.Default;

                List<Vector3> points = new List<Vector3>();
                foreach (INodeInteractive nodeInteractive in firstPassInteractives)
                {
                    points.Add(nodeInteractive.Position);
                }

                // Several nodes use a view over all their positions with 10f, and closing it at
                // the end depends on the same count. A single node gets a plain centering with
                // 2.0f, and no end step is needed.
                if(points.Count > 1)
                {
                    AppendStep(new StepCameraCenterViewPointsStart(
                        BattleManager.engine3D.containerCamera,
                        points,
                        10f
                    ));
                }
                else if(points.Count == 1)
                { 
                    AppendStep(new StepCameraCenter(
                        BattleManager.engine3D.containerCamera,
                        points[0],
                        2.0f
                    )); 
                }

                int index = 0;
                foreach (INodeInteractive nodeInteractive in firstPassInteractives)
                {
                    // Each node gets its own layer, chosen from its position in the pass.
                    TimelineConfig.LAYER stepLayer = TimelineConfig.GetInteractiveLayer(index);
                    
                    // Appended without a layer argument. Before each node it waits on the last
                    // step of the layer held in the STEP_LAYER parameter, on the default
                    // sub-layer.
                    AppendStep(new StepWaitLastStepLayer(
                            GetParam<TimelineConfig.LAYER>(BlackboxConfig.PARAMS.STEP_LAYER),
                            TimelineConfig.SUB_LAYER.DEFAULT
                        )
                    );
                    
                    // Staggers the starts on the node's layer. Index 0 waits 0.5s, index 1 waits
                    // 1.0s and index 2 waits 1.5s.
                    AppendStep(new StepWait(0.5f + (index * 0.5f)), stepLayer);

                    yield return BeforeExecute(nodeInteractive);

                    Task nodeInteractiveExecute = GetTaskExecuteFirstPass(nodeInteractive);
                    // Puts the node's execute steps on the same layer as its stagger wait, so they
                    // follow that wait.
                    nodeInteractiveExecute.SetStepLayer(stepLayer);

                    // Waiting here only builds the node's steps. Playback on separate layers lets
                    // first-pass nodes animate in parallel.
                    yield return Execute(nodeInteractiveExecute);

                    index++;
                }

                AppendStep(new StepWait(1f));
                
                // All first-pass animations must finish before the group camera view is closed.
                yield return WaitUntilTimelineEmpty.Default;
                
                if(points.Count > 1)
                {
                    AppendStep(new StepCameraCenterViewPointsEnd(
                        BattleManager.engine3D.containerCamera
                    ));
                }
            }

            //SECOND PASS
            foreach (INodeInteractive nodeInteractive in secondPassInteractives)
            {
                // Each second-pass node starts on an empty timeline and is waited out afterward,
                // so these nodes play strictly one after another.
                yield return WaitUntilTimelineEmpty.Default;

                yield return BeforeExecute(nodeInteractive);

                Task nodeInteractiveExecute = GetTaskExecuteSecondPass(nodeInteractive);
                yield return Execute(nodeInteractiveExecute);

                yield return WaitUntilTimelineEmpty.Default;
            }
            // Runs after both passes, even when no node was selected.
            yield return Execute(new TaskBattleDialogUnitStart());
            yield return WaitUntilTimelineEmpty.Default;
        }

        /// <summary>
        /// A lazy iterator, so GetNodeInteractives and the constraint check run only when the
        /// result is enumerated.
        /// </summary>
        public IEnumerable<INodeInteractive> GetAvailableNodeInteractives()
        {
            //ON EVALUATE pour voir si on peut trigger ou non lode noeud
            foreach (INodeInteractive nodeInteractive in GetNodeInteractives())
            {
                if (SearchINodeInteractiveConstraints.CanExecute(nodeInteractive) == true)
                {
                    yield return nodeInteractive;
                }
            }
        }
    }
}
