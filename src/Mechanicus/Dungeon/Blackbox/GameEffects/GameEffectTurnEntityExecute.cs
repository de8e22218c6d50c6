/*
 * Runs the turn entity's own Execute when the effect is applied, not when the effect is
 * constructed.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectTurnEntityExecute : GameEffectItem<ITurnEntity>
    {
        public GameEffectTurnEntityExecute(ITurnEntity turnEntity) : base(turnEntity)
        {
        }

        public override void Apply()
        {
            item.Execute();
        }
    }
}
