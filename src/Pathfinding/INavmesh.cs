/*
 * Hands the navmesh's nodes, one by one, to the given callback.
 */
namespace Pathfinding {
    public interface INavmesh {
        void GetNodes(System.Action<GraphNode> del);
    }
}
