/*
 * Breadth-first search node giving its connected nodes as a set and its position.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ZenveVik.Utils.BFS
{
    public interface IBFSNode<T>
    {
        HashSet<T> GetBFSConnectedNodes();

        Vector3 GetPosition();
    }
}
