/*
 * Removes the captured node from the target container through the container's Remove method; it is
 * the counterpart of GameEffectINodeContainerAdd.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectINodeContainerRemove : GameEffectItem<INodeContainer>
    {
        private Node node;

        public GameEffectINodeContainerRemove(INodeContainer nodeContainer, Node node) : base(nodeContainer)
        {
            this.node = node;
        }

        public override void Apply()
        {
            item.Remove(node);
        }
    }
}
