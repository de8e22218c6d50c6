using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Helpers
{
    public class SearchIAreaTriggerContainer : SearchContainer<IAreaTrigger>
    {
    }
}
