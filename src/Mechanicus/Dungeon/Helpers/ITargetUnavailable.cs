/*
 * Read-only pairing of a source and a target, both reference-type player-linked nodes.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    public interface ITargetUnavailable<T, U> where T : class, INode, INodePlayer where U : class, INode, INodePlayer
    {
        T Source { get; }

        U Target { get; }
    }
}
