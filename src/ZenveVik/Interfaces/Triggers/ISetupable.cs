/*
 * Setup contract; a Component subclass satisfies gameObject through its inherited property.
 */
using UnityEngine;

namespace ZenveVik.Interfaces.Triggers
{
    public interface ISetupable
    {
        GameObject gameObject { get; }
        void Setup();
    }
}
