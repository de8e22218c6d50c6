/*
 * Typed search container for servoskull nodes, adding nothing to SearchContainer.
 */
namespace Mechanicus.Dungeon.Helpers
{
    using Mechanicus.Dungeon.Config;
    using Mechanicus.Dungeon.Entities;

    public class SearchNodeServoskullContainer : SearchContainer<NodeServoskull>
    {
    }
}
