/*
 * Area given by its outline vertices and a center point.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ZenveVik.Shape
{
    public interface IShapeArea
    {
        IEnumerable<Vector3> GetOutlineVertices();
        Vector3 GetCenter();
    }
}
