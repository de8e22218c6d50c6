/*
 * Tracks whether a node is now inside the main or weak noosphere range. Separate flags record
 * whether it has ever been inside each one.
 */
namespace Mechanicus.Dungeon.Entities
{
    public interface INodeNoospherable : INode, INodePlayer
    {
        // =============== METHODS ================

        bool InMainNoosphereRange { get; set; }

        bool InWeakNoosphereRange { get; set; }

        bool HasBeenInMainNoosphere { get; set; }

        bool HasBeenInWeakNoosphere { get; set; }

        bool IsActive();
    }
}
