/*
 * Predicates on a necron prop's data.isScanned flag, used as search constraints. NotScanned is the
 * exact negation of IsScanned.
 */
namespace Mechanicus.Dungeon.Helpers
{
    using Mechanicus.Dungeon.Entities;

    public static class SearchNodeNecronPropsConstraints
    {
        public static bool IsScanned(NodeNecronProps node)
        {
            return node.data.isScanned;
        }

        public static bool NotScanned(NodeNecronProps node)
        {
            return !IsScanned(node);
        }
    }
}
