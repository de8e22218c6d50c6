using System;

namespace Mechanicus.Dungeon.Data.Attributes
{
    /// <summary>
    /// Marker subtype; the container keys it by its type.
    /// </summary>
    [Serializable]
    public class AttributeReceiveDamageEnergeticIncrease : Attribute
    {
        public AttributeReceiveDamageEnergeticIncrease( ) { }
    }
}
