/*
 * Serializable attribute whose value constructor tags it TYPE.SET; the empty constructor keeps the
 * base defaults.
 */
using System;

namespace Mechanicus.Dungeon.Data.Attributes
{
    [Serializable]
    public class AttributePiercing : Attribute
    {
        public AttributePiercing()
        {
        }
        public AttributePiercing(float value) : base(value)
        {
            SetType(TYPE.SET);
        }
    }
}
