/*
 * A buff that decides, for each buffable node, whether it should apply.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Data.Buffs
{
    public interface IBuffConditionnal : IBuff
    {
        bool ShouldApply(INodeBuffable nodeBuffable);
    }
}
