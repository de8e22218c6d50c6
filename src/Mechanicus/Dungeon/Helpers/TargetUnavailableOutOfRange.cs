/*
 * Holds a source and target pair as an ITargetUnavailable value; the constructor sets both, and
 * code outside the class can't reassign them.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers {
    public class TargetUnavailableOutOfRange<T,U> : ITargetUnavailable<T,U>
        where T : class, INode, INodePlayer
        where U : class, INode, INodePlayer {
        public TargetUnavailableOutOfRange(T source, U target) {
            Source = source;
            Target = target;
        }

        public T Source { get; private set; }
        public U Target { get; private set; }
    }
}
