/*
 * A property that applies itself to a given component of type U.
 */
using UnityEngine;

namespace ZenveVik.Platform
{
    public interface ISwitcherProperty<U> where U : Component
    {
        void Apply(U component);
    }
}
