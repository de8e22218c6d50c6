/*
 * Adds the captured node to the target container through the container's Add method when Apply
 * runs.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectINodeContainerAdd : GameEffectItem<INodeContainer>
    {
        private Node node;

        public GameEffectINodeContainerAdd(INodeContainer nodeContainer, Node node) : base(nodeContainer)
        {
            this.node = node;
        }

        public override void Apply()
        {
            item.Add(node);
        }
    }
}
