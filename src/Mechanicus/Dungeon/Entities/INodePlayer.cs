/*
 * Lets a node report the NodePlayer and Player it is tied to.
 */
namespace Mechanicus.Dungeon.Entities
{
    public interface INodePlayer : INode
    {
        // =============== METHODS ================

        NodePlayer GetNodePlayer();

        Player GetPlayer();
    }
}
