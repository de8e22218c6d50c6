/*
 * Holds a barrier's saved settings and turn state, which Setup copies from a Barrier entity and
 * Init links to its NodeBarrier. From the barrier's grid cell and Y rotation it works out the row
 * of cells the laser covers. SetWalkable then opens or closes those cells in the pathfinding
 * graph. Opening skips any cell an active controllable stands on, and closing happens only when
 * the barrier constraints report the barrier enabled.
 */
using ZenveVik.PathFinding;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Saves;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    [System.Serializable]
    public class NodeBarrierData : ISavedInjectable
    {
        public bool isAwake;

        public bool isEnable;

        public bool interactiveIsDisable;

        public bool autoExecute;

        public int? nbTurnWhenLastEnable;

        public bool activatedAtFirst;

        public int nbTurnActive;

        public int nbTurnDeactive;

        public int space;

        public bool hasAutoExecuteWhenEnterRoom;

        public bool hasAutoExecuteWhenAwakeGaugeIncreased;

        public int currentNbFullTurnUntilAwake;

        public int currentExecution;

        public AWAKE_LEVEL awakeLevel;

        /// <summary>
        /// Back-reference set by Init and carried across save injection; GetUnwalkableNodes and
        /// SetWalkable dereference it, so Init must run first.
        /// </summary>
        private NodeBarrier node;

        public void Setup(Barrier entity)
        {
            entity.Setup();
            autoExecute = entity.autoExecute;
            activatedAtFirst = entity.activatedAtFirst;
            nbTurnActive = entity.nbTurnActive;
            nbTurnDeactive = entity.nbTurnDeactive;
            space = entity.space;
            awakeLevel = entity.awakeLevel;
        }

        public void Init(NodeBarrier node)
        {
            this.node = node;
        }

        /// <summary>
        /// Only the barrier back-reference moves to the new object; if either side is not a
        /// NodeBarrierData, nothing is copied.
        /// </summary>
        void ISavedInjectable.Inject(ISavedInjectable oldObj, ISavedInjectable newObj)
        {
            NodeBarrierData oldData = oldObj as NodeBarrierData;
            if (oldData == null)
            {
                return;
            }
            NodeBarrierData newData = newObj as NodeBarrierData;
            if (newData == null)
            {
                return;
            }
            newData.node = oldData.node;
        }

        /// <summary>
        /// Returns an empty set when the barrier has no grid cell. Otherwise it returns the origin
        /// plus up to space - 1 cells, alternating right then left of it at the default rotation.
        /// </summary>
        public HashSet<GridNode> GetUnwalkableNodes()
        {
            HashSet<GridNode> nodes = new HashSet<GridNode>();
            if (node.Node.data.GetGridNode() == null)
            {
                return nodes;
            }
            nodes.Add(node.Node.data.GetGridNode());
            IGridNodeDirection firstDirection = GridConfigSquare.right;
            IGridNodeDirection secondDirection = GridConfigSquare.left;
            // A Y rotation of 90 runs the row along bottom then top, 270 along top then bottom,
            // and 180 swaps to left then right; any other angle keeps right then left.
            if (Mathf.Approximately(node.transform.eulerAngles.y, 90f) || Mathf.Approximately(node.transform.eulerAngles.y, -270f))
            {
                firstDirection = GridConfigSquare.bottom;
                secondDirection = GridConfigSquare.top;
            }
            if (Mathf.Approximately(node.transform.eulerAngles.y, -90f) || Mathf.Approximately(node.transform.eulerAngles.y, 270f))
            {
                firstDirection = GridConfigSquare.top;
                secondDirection = GridConfigSquare.bottom;
            }
            if (Mathf.Approximately(node.transform.eulerAngles.y, 180f) || Mathf.Approximately(node.transform.eulerAngles.y, -180f))
            {
                firstDirection = GridConfigSquare.left;
                secondDirection = GridConfigSquare.right;
            }
            GridNode origin = node.Node.data.GetGridNode();
            GridNode secondNode = null;
            GridNode firstNode = null;
            // Example: space 4 at rotation 0 gives, for i 0, the cell right of the origin; for i
            // 1, the cell left of it; for i 2, the cell two to the right, so four cells in all.
            // Space 1 or less gives only the origin. When a side runs off the grid, its next step
            // starts again from the origin, and the HashSet drops repeated cells.
            for (int i = 0; i < space - 1; i++)
            {
                if (i % 2 == 0)
                {
                    if (firstNode != null)
                    {
                        firstNode = firstNode.GetRawNode(firstDirection);
                    }
                    else
                    {
                        firstNode = origin.GetRawNode(firstDirection);
                    }
                    if (firstNode != null)
                    {
                        nodes.Add(firstNode);
                    }
                }
                else
                {
                    if (secondNode != null)
                    {
                        secondNode = secondNode.GetRawNode(secondDirection);
                    }
                    else
                    {
                        secondNode = origin.GetRawNode(secondDirection);
                    }
                    if (secondNode != null)
                    {
                        nodes.Add(secondNode);
                    }
                }
            }
            return nodes;
        }

        /// <summary>
        /// True marks each barrier cell walkable unless an active, alive controllable occupies it.
        /// False blocks every cell, but only when the barrier constraints say the barrier is
        /// enabled; otherwise it returns without flushing.
        /// </summary>
        public void SetWalkable(bool value)
        {
            if (value)
            {
                foreach (GridNode gridNode in GetUnwalkableNodes())
                {
                    bool free = true;
                    foreach (INodeControllable controllable in SearchINodeControllableFactory.GetAllActiveAlive())
                    {
                        if (System.Linq.Enumerable.Contains(((INode)controllable).GetGridNodes(), gridNode))
                        {
                            free = false;
                            break;
                        }
                    }
                    if (!free)
                    {
                        continue;
                    }
                    gridNode.SetWalkable(true, true);
                }
            }
            else
            {
                if (!SearchNodeBarrierConstraints.IsEnable(node))
                {
                    return;
                }
                foreach (GridNode gridNode in GetUnwalkableNodes())
                {
                    gridNode.SetWalkable(false, true);
                }
            }
            // Applies the queued graph changes now so pathfinding sees them at once.
            AstarPath.active.FlushGraphUpdates();
        }
    }
}
