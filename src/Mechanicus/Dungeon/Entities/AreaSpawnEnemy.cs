/*
 * Marks a grid node where an enemy can be spawned and checks whether it has room. Prepare
 * registers the marker in Search.AreaSpawnEnemies and OnDestroy removes it. CanHaveEntity checks
 * the node alone, while CanHave2x2Entity tries a 2x2 block anchored at the node, then at its
 * bottom, bottom-left and left neighbours, and returns the anchor of the first block whose nodes
 * are all walkable, or null if none is.
 */
using System.Collections.Generic;
using ZenveVik.Interfaces.Triggers;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Config;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public class AreaSpawnEnemy : MonoBehaviour, ISetupable, IPreparable, IInitializable
    {
        /// <summary>
        /// Anchor node for spawns; it must be set before the checks run, since they read it without
        /// a null test.
        /// </summary>
        public GridNode gridNode;

        #region IPreparable

        void IPreparable.Prepare()
        {
            Search.AreaSpawnEnemies.Add(this);
        }

        void OnDestroy()
        {
            Search.AreaSpawnEnemies.Remove(this);
        }

        #endregion

        #region ISetupable

        void ISetupable.Setup()
        {
        }

        #endregion

        #region IInitializable

        void IInitializable.Initialize()
        {
        }

        #endregion

        public bool CanHaveEntity()
        {
            // A single-cell entity only needs this node to be walkable.
            return gridNode.Walkable;
        }

        /// <summary>
        /// Inside each loop the local gridNode hides the field, while the call in the loop header
        /// and the return after it use the field.
        /// </summary>
        public GridNode CanHave2x2Entity()
        {
            var softValidity = true;
            foreach (GridNode gridNode in GetGridNodes(gridNode, 2))
            {
                if (gridNode.Walkable)
                    continue;
                softValidity = false;
                break;
            }

            // A block counts as valid only if every node in it is walkable; the first non-walkable
            // node ends the check for that candidate.
            if (softValidity)
                return gridNode;

            softValidity = true;
            foreach (GridNode gridNode in GetGridNodes(gridNode.GetRawNode(Data.Grid.GridConfigSquare.bottom), 2))
            {
                if (gridNode.Walkable)
                    continue;
                softValidity = false;
                break;
            }

            if (softValidity)
                return gridNode.GetRawNode(Data.Grid.GridConfigSquare.bottom);

            softValidity = true;
            foreach (GridNode gridNode in GetGridNodes(gridNode.GetRawNode(Data.Grid.GridConfigSquare.bottomLeft), 2))
            {
                if (gridNode.Walkable)
                    continue;
                softValidity = false;
                break;
            }

            if (softValidity)
                return gridNode.GetRawNode(Data.Grid.GridConfigSquare.bottomLeft);

            softValidity = true;
            foreach (GridNode gridNode in GetGridNodes(gridNode.GetRawNode(Data.Grid.GridConfigSquare.left), 2))
            {
                if (gridNode.Walkable)
                    continue;
                softValidity = false;
                break;
            }

            if (softValidity)
                return gridNode.GetRawNode(Data.Grid.GridConfigSquare.left);

            // None of the four candidate anchors has a fully walkable 2x2 block.
            return null;
        }

        IEnumerable<GridNode> GetGridNodes(GridNode baseGridNode, int size)
        {
            // Size 1 yields just the base node.
            if (size == 1)
            {
                yield return baseGridNode;
                yield break;
            }

            for (var x = 0; x < size; x++)
            {
                for (var z = 0; z < size; z++)
                {
                    // Yields size×size nodes from the base node's grid, from (x, z) to (x + size -
                    // 1, z + size - 1).
                    GridNode gridNode = baseGridNode.GetGrid().GetNode(baseGridNode.x + x, baseGridNode.z + z);
                    yield return gridNode;
                }
            }
        }

        GameObject ISetupable.gameObject => gameObject;
    }
}
