/*
 * Removes the canticle captured at construction from the battle data's canticles when Apply runs;
 * it is the counterpart of GameEffectBattleCanticleAdd.
 */
using Mechanicus.Dungeon.Data.Level.Battles;
using Mechanicus.Data.Canticles;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectBattleCanticleRemove : GameEffectItem<BattleData>
    {
        private readonly Canticle canticle;

        public GameEffectBattleCanticleRemove(BattleData battleData, Canticle canticle) : base(battleData)
        {
            this.canticle = canticle;
        }

        public override void Apply()
        {
            item.canticles.Remove(canticle);
        }
    }
}
