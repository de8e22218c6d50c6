/*
 * Typed search container for necron prop nodes, adding nothing to SearchContainer.
 */
namespace Mechanicus.Dungeon.Helpers
{
    using Mechanicus.Dungeon.Config;
    using Mechanicus.Dungeon.Entities;

    public class SearchNodeNecronPropsContainer : SearchContainer<NodeNecronProps>
    {
    }
}
