/*
 * Exposes a single Attribute; unlike the trigger interfaces, it does not extend IBuff.
 */
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Data.Buffs
{
    public interface IBuffPlayerAttributeModifier
    {
        Attribute GetAttribute();
    }
}
