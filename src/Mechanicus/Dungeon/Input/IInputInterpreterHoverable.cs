/*
 * Hover callback; the nullable screen position lets a call carry no position at all.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Input
{
    public interface IInputInterpreterHoverable
    {
        // =============== METHODS ================

        void TriggerOnHover(Vector2? screenPosition);
    }
}
