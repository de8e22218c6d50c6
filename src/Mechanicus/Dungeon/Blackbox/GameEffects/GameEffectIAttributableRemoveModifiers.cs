/*
 * Removes the captured modifiers from the target's attributes through RemoveModifiers. Apply calls
 * the target and its collection directly, so both must be non-null.
 */
using Mechanicus.Dungeon.Data.Attributes;
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectIAttributableRemoveModifiers : GameEffectItem<IAttributable>
    {
        private readonly IEnumerable<Attribute> modifiers;

        public GameEffectIAttributableRemoveModifiers(IAttributable attributable, IEnumerable<Attribute> modifiers) : base(attributable)
        {
            this.modifiers = modifiers;
        }

        public override void Apply()
        {
            item.GetAttributes().RemoveModifiers(modifiers);
        }
    }
}
