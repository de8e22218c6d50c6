/*
 * An attributable node that exposes its buff container.
 */
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Entities
{
    public interface INodeBuffable : INodeAttributable
    {
        BuffContainer GetBuffs();
    }
}
