/*
 * Moves a flying platform along one leg of its cyclic list of paths, then brings grid and node
 * states up to date. Execute queues a camera-follow step and starts the move action on the current
 * path index. It then waits until the action's callback sets moveEnded. The grid nodes held before
 * and after the move are scanned together, the platform's nodes are refreshed one by one, and the
 * stored path advances to the next index, wrapping to zero after the last.
 */
using System;
using System.Linq;
using System.Collections;
using Mechanicus.Data;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Grid;
using UnityEngine;
using ZenveVik.Utils;
using System.Collections.Generic;
using ZenveVik.PathFinding;
using ZenveVik.Utils.YieldInstruction;


namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskFlyingPlatformActivate : TaskItem<FlyingPlatform>, ITaskINodeInteractive
    {
        /// <summary>
        /// Set only by the move action's callback and never reset, so each task instance covers a
        /// single move.
        /// </summary>
        private bool moveEnded;

        public TaskFlyingPlatformActivate(FlyingPlatform platform) : base(platform)
        {
        }

        public override IEnumerator Execute()
        {
            AppendStep(new StepCameraFollow(BattleManager.engine3D.containerCamera, GetCameraPosition));
            int index = item.data.path;
            FlyingPlatformPath nextPath = item.data.paths[index];

            //Grid scan
            List<GridNode> gridNodesToScan = new List<GridNode>(item.data.gridNodes);
            AddAction(new ActionFlyingPlatformActivate(item, nextPath, OnPlatformMoveEnded));
            yield return new WaitUntil(() => moveEnded);
            // item.data.gridNodes is read again once the move has ended, so the scan covers both
            // the old and the current nodes; shared nodes appear twice in the list.
            gridNodesToScan.AddRange(item.data.gridNodes);
            yield return Execute(new TaskGridManagerScan(BattleManager.GridManager, gridNodesToScan));
            yield return new CustomWaitForNextFrame();

            //Refresh path highlight
            foreach (Node node in ((INodeContainer)item).GetNodes())
            {
                yield return Execute(new TaskNodeRefreshState(node));
            }

            index++;
            // Wraps the index so the platform cycles through its paths: with three paths, index 2
            // becomes 3, which equals Count, so it resets to 0.
            if (index == item.data.paths.Count)
                index = 0;
            item.data.SetPath(item.data.paths[index]);
            AppendStep(new StepFlyingPlatformUpdatePath(item));
        }

        void ITaskINodeInteractive.SetINodeInteractive(INodeInteractive nodeInteractive)
        {
        }

        private void OnPlatformMoveEnded()
        {
            moveEnded = true;
        }

        private Vector3 GetCameraPosition()
        {
            return item.transform.position + item.data.relativeBoundsCentroidPosition;
        }
    }
}
