/*
 * Typed SearchContainer for IAreaSpawn, with no members of its own.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    public class SearchIAreaSpawnContainer : SearchContainer<IAreaSpawn>
    {
    }
}
