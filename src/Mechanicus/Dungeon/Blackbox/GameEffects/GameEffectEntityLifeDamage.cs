/*
 * Lowers one life type of an EntityLife by the captured damage.
 */
using Mechanicus.Data.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectEntityLifeDamage : GameEffectItem<EntityLife>
    {
        private int damage;
        private EntityLife.TYPE type;

        public GameEffectEntityLifeDamage(EntityLife life, EntityLife.TYPE type, int damage) : base(life)
        {
            this.damage = damage;
            this.type = type;
        }

        public override void Apply()
        {
            // Damage is passed to Add as a negative amount, so a damage of 3 becomes Add(type,
            // -3).
            item.Add(type, -damage);
        }
    }
}
