/*
 * Awake and NotAwake wrap IsAwake as search constraints.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    public static class SearchINodeAwakableConstraints
    {
        public static bool Awake(INodeAwakable nodeAwakable)
        {
            return nodeAwakable.IsAwake();
        }

        public static bool NotAwake(INodeAwakable nodeAwakable)
        {
            return !nodeAwakable.IsAwake();
        }
    }
}
