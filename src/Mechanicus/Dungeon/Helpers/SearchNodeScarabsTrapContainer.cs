/*
 * Typed search container for scarab trap nodes, adding nothing to SearchContainer.
 */
namespace Mechanicus.Dungeon.Helpers
{
    using Mechanicus.Dungeon.Config;
    using Mechanicus.Dungeon.Entities;

    public class SearchNodeScarabsTrapContainer : SearchContainer<NodeScarabsTrap>
    {
    }
}
