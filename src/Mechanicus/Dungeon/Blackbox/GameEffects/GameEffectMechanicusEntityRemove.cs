/*
 * Removes one playable node from DungeonManager's Mechanicus playables in two steps: the
 * constructor only stores the node, and the removal happens later, when Apply is called.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    /// <summary>
    /// Unregisters a playable node from DungeonManager's Mechanicus entities.
    /// </summary>
    public class GameEffectMechanicusEntityRemove : GameEffect
    {
        /// <summary>
        /// Set once in the constructor and read only by Apply.
        /// </summary>
        private INodePlayable nodePlayable;

        public GameEffectMechanicusEntityRemove(INodePlayable nodePlayable)
        {
            this.nodePlayable = nodePlayable;
        }

        public override void Apply()
        {
            DungeonManager.RemoveMechanicusPlayable(nodePlayable);
        }
    }
}
