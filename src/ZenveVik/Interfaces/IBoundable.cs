/*
 * Single-method contract returning the Bounds of the implementing object.
 */
using UnityEngine;

namespace ZenveVik.Interfaces
{
    public interface IBoundable
    {
        Bounds Get();
    }
}
