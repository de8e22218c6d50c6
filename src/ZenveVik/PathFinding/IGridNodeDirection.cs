/*
 * One grid step, given as an offset vector and an angle.
 */
using UnityEngine;

namespace ZenveVik.PathFinding
{
    public interface IGridNodeDirection
    {
        Vector3 GetOffset();
        float GetAngle();
    }
}
