/*
 * Serializable attribute: the value constructor tags it TYPE.SET and calls SetClamp with 1 and no
 * second bound.
 */
using System;

namespace Mechanicus.Dungeon.Data.Attributes
{

    [Serializable]
    public class AttributeHPMax : Attribute
    {
        public AttributeHPMax()
        {
        }
        public AttributeHPMax(float value) : base(value)
        {
            SetType(TYPE.SET);
            SetClamp(1f);
        }
    }
}
