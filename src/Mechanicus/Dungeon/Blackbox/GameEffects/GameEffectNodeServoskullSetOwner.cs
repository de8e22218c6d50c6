/*
 * Assigns a techpriest as the servoskull's owner when applied. Apply replaces any earlier owner in
 * the servoskull's data with the techpriest captured at construction.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectNodeServoskullSetOwner : GameEffectItem<NodeServoskull>
    {
        private NodeTechpriest techpriest;

        public GameEffectNodeServoskullSetOwner(NodeServoskull node, NodeTechpriest techpriest) : base(node)
        {
            this.techpriest = techpriest;
        }

        public override void Apply()
        {
            item.data.Owner = techpriest;
        }
    }
}
