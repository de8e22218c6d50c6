/*
 * Lowers the chosen life type of an EntityLife through Add with the negated amount: a damage of 2
 * becomes Add(type, -2).
 */
using Mechanicus.Data.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectEntityLifeDestroyArmor : GameEffectItem<EntityLife>
    {
        private int damage;
        private EntityLife.TYPE type;

        public GameEffectEntityLifeDestroyArmor(EntityLife life, EntityLife.TYPE type, int damage) : base(life)
        {
            this.damage = damage;
            this.type = type;
        }

        public override void Apply()
        {
            item.Add(type, -damage);
        }
    }
}
