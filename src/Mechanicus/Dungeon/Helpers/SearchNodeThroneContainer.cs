/*
 * Typed search container for throne nodes, adding nothing to SearchContainer.
 */
namespace Mechanicus.Dungeon.Helpers
{
    using Mechanicus.Dungeon.Config;
    using Mechanicus.Dungeon.Entities;

    public class SearchNodeThroneContainer : SearchContainer<NodeThrone>
    {
    }
}
