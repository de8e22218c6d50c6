/*
 * Serializable attribute: the value constructor tags it TYPE.SET and clamps it between 0 and 100.
 */
using System;

namespace Mechanicus.Dungeon.Data.Attributes
{
    [Serializable]
    public class AttributeCritical : Attribute
    {
        public AttributeCritical()
        {
        }
        public AttributeCritical(float value) : base(value)
        {
            SetType(TYPE.SET);
            SetClamp(0f, 100f);
        }
    }
}
