/*
 * Field-of-view node exposing only a read-only Vector3 position.
 */
using UnityEngine;

namespace ZenveVik.FOV
{
    public interface IFOVNode
    {
        Vector3 Position { get; }
    }
}
