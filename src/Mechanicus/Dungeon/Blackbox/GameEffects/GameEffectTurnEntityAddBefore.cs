/*
 * Inserts a turn entity into the turn manager just before another entity when applied. Both
 * entities are marked NotNull, so callers must pass real instances; the insertion itself happens
 * in AddTurnEntityBefore.
 */
using JetBrains.Annotations;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectTurnEntityAddBefore : GameEffectItem<TurnManager>
    {
        private ITurnEntity turnEntity;
        private ITurnEntity before;

        public GameEffectTurnEntityAddBefore(TurnManager turnManager, [NotNull]ITurnEntity turnEntity, [NotNull]ITurnEntity before) : base(turnManager)
        {
            this.turnEntity = turnEntity;
            this.before = before;
        }

        public override void Apply()
        {
            item.AddTurnEntityBefore(turnEntity, before);
        }
    }
}
