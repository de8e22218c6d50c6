/*
 * Buff constraint that accepts only controllable heads whose entity reports itself as a troop.
 */
using System;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Data.Buffs
{
    /// <summary>
    /// Check if the head is a troop.
    /// </summary>
    [Serializable]
    public class BuffConstraintMechanicusTroops : IBuffConstraint
    {
        /// <summary>
        /// The constraint has no fields, so its clone is the instance itself.
        /// </summary>
        object ICloneable.Clone() => this;

        bool IBuffConstraint.CanTarget(INodeBuffable nodeBuffable)
        {
            if (!(nodeBuffable is INodeControllable head)) return false;
            return head.GetEntity().IsTroop();
        }
    }
}
