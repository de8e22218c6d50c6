/*
 * A platform needs activation every turn when its data flag activateEveryFullTurn is set.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    public static class SearchFlyingPlatformConstraints
    {
        public static bool NeedActivationEveryTurn(FlyingPlatform platform) => platform.data.activateEveryFullTurn;
    }
}
