/*
 * Typed SearchContainer for FlyingPlatform, with no members of its own.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    public class SearchFlyingPlatformContainer : SearchContainer<FlyingPlatform>
    {
    }
}
