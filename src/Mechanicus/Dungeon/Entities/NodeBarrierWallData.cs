/*
 * Holds a barrier wall's spawn settings and runtime flags, and works out which grid cells the wall
 * covers so their walkability can be switched. Setup copies the spawn values from the BarrierWall
 * entity. Init must then supply the owning NodeBarrierWall before GetUnwalkableNodes or
 * SetWalkable run. Inject keeps that owner when a loaded copy replaces this object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.PathFinding;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    [Serializable]
    public class NodeBarrierWallData : ISavedInjectable
    {
        public bool isAwake;
        public bool isEnable;
        public bool interactiveIsDisable;

        public bool autoExecute;

        //save
        public int? nbTurnWhenLastEnable;
        public bool activatedAtFirst;

        // SPAWN
        public int nbTurnActive;
        public int nbTurnDeactive;
        /// <summary>
        /// Number of cells the wall spans, counting its own cell; GetUnwalkableNodes turns it into
        /// the centre cell plus space - 1 neighbours.
        /// </summary>
        public int space;

        public bool hasAutoExecuteWhenEnterRoom;
        public bool hasAutoExecuteWhenAwakeGaugeIncreased;
        public int currentNbFullTurnUntilAwake;
        public int currentExecution;
        public AWAKE_LEVEL awakeLevel;
        /// <summary>
        /// Set by Init and carried into loaded copies by Inject. GetUnwalkableNodes reads the
        /// wall's grid node and rotation through it.
        /// </summary>
        private NodeBarrierWall node;

        /// <summary>
        /// Calls entity.Setup() before reading the entity's fields. Runtime counters such as
        /// currentExecution are left as they are.
        /// </summary>
        public void Setup(BarrierWall entity)
        {
            entity.Setup();
            autoExecute = entity.autoExecute;

            activatedAtFirst = entity.activatedAtFirst;
            nbTurnActive = entity.nbTurnActive;
            nbTurnDeactive = entity.nbTurnDeactive;
            space = entity.space;
            awakeLevel = entity.awakeLevel;
        }
        public void Init(NodeBarrierWall node)
        {
            this.node = node;
        }
        /// <summary>
        /// Only moves the owner reference from the replaced object to the loaded one. Nothing
        /// happens if either object is not NodeBarrierWallData.
        /// </summary>
        void ISavedInjectable.Inject(ISavedInjectable oldObj, ISavedInjectable newObj)
        {
            NodeBarrierWallData oldData = oldObj as NodeBarrierWallData;
            if (oldData == null) return;
            NodeBarrierWallData data = newObj as NodeBarrierWallData;
            if (data == null) return;
            data.node = oldData.node;

        }

        public HashSet<GridNode> GetUnwalkableNodes()
        {
            HashSet<GridNode> listNode = new HashSet<GridNode>();


            // A wall that has no grid node yet yields an empty set.
            if (node.Node.data.GetGridNode() == null)
            {
                return listNode;
            }

            listNode.Add(node.Node.data.GetGridNode());

            // The side directions follow the wall's Y rotation: 0 uses right and left, 90 uses
            // bottom and top, 270 uses top and bottom, and 180 uses left and right.
            IGridNodeDirection directionToCheck1 = GridConfigSquare.right;
            IGridNodeDirection directionToCheck2 = GridConfigSquare.left;
            if (Mathf.Approximately(node.transform.eulerAngles.y, 90) || Mathf.Approximately(node.transform.eulerAngles.y, -270))
            {
                directionToCheck1 = GridConfigSquare.bottom;
                directionToCheck2 = GridConfigSquare.top;
            }
            if (Mathf.Approximately(node.transform.eulerAngles.y, -90) || Mathf.Approximately(node.transform.eulerAngles.y, 270))
            {
                directionToCheck1 = GridConfigSquare.top;
                directionToCheck2 = GridConfigSquare.bottom;
            }
            if (Mathf.Approximately(node.transform.eulerAngles.y, 180) || Mathf.Approximately(node.transform.eulerAngles.y, -180))
            {
                directionToCheck1 = GridConfigSquare.left;
                directionToCheck2 = GridConfigSquare.right;
            }

            // Cells are taken on alternate sides, one step further out each time. With space = 4,
            // i=0 steps once toward direction 1, i=1 once toward direction 2, and i=2 a second
            // step toward direction 1, which gives four cells. A space of 1 or less leaves only
            // the centre cell. Missing neighbours are skipped, and the HashSet drops repeats.
            GridNode nodeToCheck1 = node.Node.data.GetGridNode();
            GridNode nodeToCheck2 = null;
            GridNode nodeValidate1 = null;
            for (int i = 0; i < space - 1; i++)
            {
                if (i % 2 == 0)
                {
                    if (nodeValidate1 != null)
                        nodeValidate1 = nodeValidate1.GetRawNode(directionToCheck1);
                    else
                        nodeValidate1 = nodeToCheck1.GetRawNode(directionToCheck1);

                    if (nodeValidate1 != null)
                        listNode.Add(nodeValidate1);
                }
                else
                {
                    if (nodeToCheck2 != null)
                        nodeToCheck2 = nodeToCheck2.GetRawNode(directionToCheck2);
                    else
                        nodeToCheck2 = nodeToCheck1.GetRawNode(directionToCheck2);

                    if (nodeToCheck2 != null)
                        listNode.Add(nodeToCheck2);
                }
            }

            return listNode;
        }

        /// <summary>
        /// When freeing (true), any cell still occupied by an active, alive controllable is
        /// skipped, so it keeps its current walkability.
        /// </summary>
        public void SetWalkable(bool value)
        {
            if (value)
            {
                foreach (GridNode gridNode in GetUnwalkableNodes())
                {
                    bool findAnotherActiveNodeControllable = true;
                    foreach (INodeControllable nodeControllable in SearchINodeControllableFactory.GetAllActiveAlive())
                    {
                        if (nodeControllable.GetGridNodes().Contains(gridNode))
                        {
                            findAnotherActiveNodeControllable = false;
                            break;
                        }
                    }
                    if (!findAnotherActiveNodeControllable) continue;
                    gridNode.SetWalkable(true, false);
                }
            }
            else
            {
                // Blocking (false) is skipped entirely unless SearchNodeBarrierWallConstraints
                // reports this wall as enabled.
                if (!SearchNodeBarrierWallConstraints.IsEnable(node)) return;
                foreach (GridNode gridNode in GetUnwalkableNodes())
                {
                    gridNode.SetWalkable(false, false);
                }
            }

        }
    }
}
