/*
 * Calls Despawn on the target node when Apply runs.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectINodeDespawn : GameEffectItem<INode>
    {
        public GameEffectINodeDespawn(INode node) : base(node) { }

        public override void Apply()
        {
            item.Despawn();
        }
    }
}
