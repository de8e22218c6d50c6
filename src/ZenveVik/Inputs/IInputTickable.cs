/*
 * Source of an OnUpdate event that passes a float to subscribers.
 */
using System;

namespace ZenveVik.Inputs
{
    public interface IInputTickable
    {
        event Action<float> OnUpdate;
    }
}
