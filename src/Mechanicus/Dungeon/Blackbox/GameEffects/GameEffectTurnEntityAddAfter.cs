/*
 * Inserts a turn entity into the turn manager just after another entity when applied. Both
 * entities are marked NotNull, so callers must pass real instances; the insertion itself happens
 * in AddTurnEntityAfter.
 */
using JetBrains.Annotations;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectTurnEntityAddAfter : GameEffectItem<TurnManager>
    {
        private ITurnEntity turnEntity;
        private ITurnEntity after;

        public GameEffectTurnEntityAddAfter(TurnManager turnManager, [NotNull]ITurnEntity turnEntity, [NotNull]ITurnEntity after) : base(turnManager)
        {
            this.turnEntity = turnEntity;
            this.after = after;
        }

        public override void Apply()
        {
            item.AddTurnEntityAfter(turnEntity, after);
        }
    }
}
