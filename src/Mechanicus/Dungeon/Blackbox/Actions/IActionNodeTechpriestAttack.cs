/*
 * Extends the node attack setup with a slot; SetSlot returns the action, so calls can be chained.
 */
using Mechanicus.Data.Customizations;
using Mechanicus.Dungeon.Blackbox.Actions;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public interface IActionNodeTechpriestAttack : IActionINodeAttack
    {
        IActionNodeTechpriestAttack SetSlot(SLOT slot);
    }
}
