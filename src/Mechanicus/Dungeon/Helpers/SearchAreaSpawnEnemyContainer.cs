/*
 * Typed SearchContainer for AreaSpawnEnemy, with no members of its own.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    public class SearchAreaSpawnEnemyContainer : SearchContainer<AreaSpawnEnemy>
    {
    }
}
