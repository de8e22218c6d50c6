/*
 * Makes the given entity the turn manager's current turn entity when applied. The entity is marked
 * NotNull, and SetTurnEntity performs the actual change.
 */
using JetBrains.Annotations;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectTurnEntitySet : GameEffectItem<TurnManager>
    {
        private ITurnEntity turnEntity;

        public GameEffectTurnEntitySet(TurnManager turnManager, [NotNull]ITurnEntity turnEntity) : base(turnManager)
        {
            this.turnEntity = turnEntity;
        }

        public override void Apply()
        {
            item.SetTurnEntity(turnEntity);
        }
    }
}
