/*
 * Shape renderer exposing its mesh parts and object; CreateShape takes the base IShape, so it
 * accepts any shape kind.
 */
using UnityEngine;

namespace ZenveVik.Shape
{
    public interface IShapeRenderer
    {
        MeshFilter GetMeshFilter();
        MeshRenderer GetMeshRenderer();
        GameObject GetGameObject();

        void CreateShape(IShape data);
    }
}
