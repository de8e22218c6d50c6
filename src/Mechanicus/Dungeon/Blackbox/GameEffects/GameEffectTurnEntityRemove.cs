/*
 * Removes one turn entity from the turn manager when applied. The entity is marked NotNull, and
 * RemoveTurnEntity decides what happens when it is not present.
 */
using JetBrains.Annotations;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectTurnEntityRemove : GameEffectItem<TurnManager>
    {
        private ITurnEntity turnEntity;

        public GameEffectTurnEntityRemove(TurnManager turnManager, [NotNull]ITurnEntity turnEntity) : base(turnManager)
        {
            this.turnEntity = turnEntity;
        }

        public override void Apply()
        {
            item.RemoveTurnEntity(turnEntity);
        }
    }
}
