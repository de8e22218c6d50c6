/*
 * Adds the captured heal amount to the chosen life type through EntityLife.Add. Unlike the damage
 * effects, the sign is passed unchanged.
 */
using Mechanicus.Data.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectEntityLifeHeal : GameEffectItem<EntityLife>
    {
        private readonly int heal;
        private EntityLife.TYPE type;

        public GameEffectEntityLifeHeal(EntityLife life, EntityLife.TYPE type, int heal) : base(life)
        {
            this.heal = heal;
            this.type = type;
        }

        public override void Apply()
        {
            item.Add(type, heal);
        }
    }
}
