/*
 * Grid shape: node size, a collection of node positions, and slopes as an indexed list.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ZenveVik.Shape
{
    public interface IShapeGrid : IShape
    {
        float GetNodeSize();
        ICollection<Vector3> GetNodes();

        IList<Vector3> GetSlopes();
    }
}
