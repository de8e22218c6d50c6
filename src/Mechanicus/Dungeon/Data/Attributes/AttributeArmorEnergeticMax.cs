/*
 * Serializable attribute whose value constructor tags it TYPE.SET with no clamp; the empty
 * constructor keeps the base defaults.
 */
using System;

namespace Mechanicus.Dungeon.Data.Attributes
{
    [Serializable]
    public class AttributeArmorEnergeticMax : Attribute
    {
        public AttributeArmorEnergeticMax()
        {
        }
        public AttributeArmorEnergeticMax(float value) : base(value)
        {
            SetType(TYPE.SET);
        }
    }
}
