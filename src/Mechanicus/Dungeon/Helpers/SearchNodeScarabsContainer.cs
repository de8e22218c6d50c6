/*
 * Typed search container for scarab nodes, adding nothing to SearchContainer.
 */
namespace Mechanicus.Dungeon.Helpers
{
    using Mechanicus.Dungeon.Config;
    using Mechanicus.Dungeon.Entities;

    public class SearchNodeScarabsContainer : SearchContainer<NodeScarabs>
    {
    }
}
