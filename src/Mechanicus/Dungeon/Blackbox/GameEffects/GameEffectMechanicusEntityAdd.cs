/*
 * Registers the captured playable node through DungeonManager.AddMechanicusPlayable when Apply
 * runs.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectMechanicusEntityAdd : GameEffect
    {
        private INodePlayable nodePlayable;

        public GameEffectMechanicusEntityAdd(INodePlayable nodePlayable)
        {
            this.nodePlayable = nodePlayable;
        }

        public override void Apply()
        {
            DungeonManager.AddMechanicusPlayable(nodePlayable);
        }
    }
}
