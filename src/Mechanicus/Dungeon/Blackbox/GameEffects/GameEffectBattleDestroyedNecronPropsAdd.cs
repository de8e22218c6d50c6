/*
 * Passes the captured necron prop node to BattleManager.AddNecronPropsDestroyed when Apply runs;
 * the effect adds no checks of its own.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectBattleDestroyedNecronPropsAdd : GameEffectItem<NodeNecronProps>
    {
        public GameEffectBattleDestroyedNecronPropsAdd(NodeNecronProps node) : base(node) { }

        public override void Apply()
        {
            BattleManager.AddNecronPropsDestroyed(item);
        }
    }
}
