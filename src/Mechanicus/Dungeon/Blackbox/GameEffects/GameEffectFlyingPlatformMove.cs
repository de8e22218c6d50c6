/*
 * Moves a flying platform by writing the captured position into its data's Position; this effect
 * makes no grid or path update.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectFlyingPlatformMove : GameEffectItem<FlyingPlatform>
    {
        private Vector3 position;

        public GameEffectFlyingPlatformMove(FlyingPlatform platform, Vector3 position) : base(platform)
        {
            this.position = position;
        }

        public override void Apply()
        {
            item.data.Position = position;
        }
    }
}
