/*
 * Sets the maximum of the chosen life type on the target EntityLife through SetMax when Apply
 * runs.
 */
using Mechanicus.Data.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectEntityLifeSetMax : GameEffectItem<EntityLife>
    {
        private readonly int max;
        private EntityLife.TYPE type;

        public GameEffectEntityLifeSetMax(EntityLife life, EntityLife.TYPE type, int max) : base(life)
        {
            this.max = max;
            this.type = type;
        }

        public override void Apply()
        {
            item.SetMax(type, max);
        }
    }
}
