/*
 * Builds the turn order from a list of controllable nodes when applied. The list is kept by
 * reference, so any changes made to it before Apply are seen by SetupTurnEntities.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectTurnEntitySetup : GameEffectItem<TurnManager>
    {
        private List<INodeControllable> nodeControllables;

        public GameEffectTurnEntitySetup(TurnManager turnManager, [NotNull]List<INodeControllable> nodeControllables) : base(turnManager)
        {
            this.nodeControllables = nodeControllables;
        }

        public override void Apply()
        {
            item.SetupTurnEntities(nodeControllables);
        }
    }
}
