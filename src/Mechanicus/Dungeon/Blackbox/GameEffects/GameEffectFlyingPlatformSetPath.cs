/*
 * Gives the flying platform's data the path captured at construction through SetPath when Apply
 * runs.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectFlyingPlatformSetPath : GameEffectItem<FlyingPlatform>
    {
        private FlyingPlatformPath path;

        public GameEffectFlyingPlatformSetPath(FlyingPlatform platform, FlyingPlatformPath path) : base(platform)
        {
            this.path = path;
        }

        public override void Apply()
        {
            item.data.SetPath(path);
        }
    }
}
