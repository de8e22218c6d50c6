/*
 * Runtime holder for a trigger's outside-border outline; AreaTriggerData keeps it out of saves.
 */
using Mechanicus.Dungeon.Data.Grid;

namespace Mechanicus.Dungeon.Entities
{
    public class AreaTriggerInfo
    {
        public GridBorderOutsideOutline outline;
    }
}
