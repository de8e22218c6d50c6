/*
 * Adds nothing to the base component interpreter for INodeTacticalPointCollectable.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Input
{
    public class InputInterpreterINodeTacticalPointCollectable : InputInterpreterComponent<INodeTacticalPointCollectable>
    {

    }
}
