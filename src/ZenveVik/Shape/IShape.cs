/*
 * Base of the shape contracts, carrying only an offset vector.
 */
using UnityEngine;

namespace ZenveVik.Shape
{
    public interface IShape
    {
        Vector3 GetOffset();
    }
}
