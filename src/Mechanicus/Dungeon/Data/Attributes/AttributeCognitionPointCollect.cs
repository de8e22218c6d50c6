/*
 * Serializable attribute: the value constructor passes the value to the base and tags it TYPE.SET,
 * while the empty constructor keeps the base defaults.
 */
using System;

namespace Mechanicus.Dungeon.Data.Attributes
{
    [Serializable]
    public class AttributeCognitionPointCollect : Attribute
    {
        public AttributeCognitionPointCollect()
        {
        }

        public AttributeCognitionPointCollect(float value) : base(value)
        {
            SetType(TYPE.SET);
        }
    }
}
