/*
 * Callback invoked on an object as it is returned to a pool.
 */
namespace Pathfinding.Util {
	public interface IAstarPooledObject {
		void OnEnterPool();
	}
}
