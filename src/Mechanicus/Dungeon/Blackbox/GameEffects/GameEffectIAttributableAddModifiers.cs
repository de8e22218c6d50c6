/*
 * Adds a set of modifiers to the target's attribute collection through AddModifiers. The
 * enumerable is kept as given and read only when Apply runs.
 */
using Mechanicus.Dungeon.Data.Attributes;
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectIAttributableAddModifiers : GameEffectItem<IAttributable>
    {
        private readonly IEnumerable<Attribute> modifiers;

        public GameEffectIAttributableAddModifiers(IAttributable attributable, IEnumerable<Attribute> modifiers) : base(attributable)
        {
            this.modifiers = modifiers;
        }

        public override void Apply()
        {
            // A null target or a null attribute collection makes Apply do nothing instead of
            // throwing.
            if (item == null || item.GetAttributes() == null) 
                return;
            item.GetAttributes().AddModifiers(modifiers);
        }
    }
}
