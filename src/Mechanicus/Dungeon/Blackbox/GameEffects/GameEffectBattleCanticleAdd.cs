/*
 * Adds the canticle captured at construction to the battle data's canticles when Apply runs.
 * Nothing is checked first, so each application calls Add again.
 */
using Mechanicus.Dungeon.Data.Level.Battles;
using Mechanicus.Data.Canticles;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectBattleCanticleAdd : GameEffectItem<BattleData>
    {
        private readonly Canticle canticle;

        public GameEffectBattleCanticleAdd(BattleData battleData, Canticle canticle) : base(battleData)
        {
            this.canticle = canticle;
        }

        public override void Apply()
        {
            item.canticles.Add(canticle);
        }
    }
}
