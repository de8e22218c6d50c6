/*
 * Serializable attribute: the value constructor tags it TYPE.SET and calls SetClamp with 0 and no
 * second bound.
 */
using System;

namespace Mechanicus.Dungeon.Data.Attributes
{
    [Serializable]
    public class AttributeDamage : Attribute
    {
        public AttributeDamage() : base()
        {
        }
        public AttributeDamage(float value) : base(value)
        {
            SetType(TYPE.SET);
            SetClamp(0f);
        }
    }
}
