/*
 * A grid-placed node that wraps a Node and holds untyped data, a position and a main grid node. It
 * lists its covered grid nodes, either from its own grid node or from a given one. It also
 * provides a renderer, named points, a center position, a search refresh and a despawn call.
 */
using ZenveVik.Engine3D;
using ZenveVik.PathFinding;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Helpers;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public interface INode
    {
        Node Get();

        object Data { get; set; }

        Transform GetPivot();

        GridNode GridNode { get;set; }

        IEnumerable<GridNode> GetGridNodes();

        IEnumerable<GridNode> GetGridNodes(GridNode gridNode);

        Vector3 Position { get; set; }

        int GetSize();

        NodeRenderer3D GetNodeRenderer();

        void RefreshSearch();
        
        void Despawn();

        Transform GetPoint(string name);

        Vector3 GetCenterPosition();
    }
}
