/*
 * Adds one attribute to the collection returned by the target's GetAttributes. Both the target and
 * that collection must be non-null when Apply runs.
 */
using Mechanicus.Dungeon.Data.Attributes;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectIAttributableAddAttribute : GameEffectItem<IAttributable>
    {
        private readonly Attribute attribute;

        public GameEffectIAttributableAddAttribute(IAttributable attributable, Attribute attribute) : base(attributable)
        {
            this.attribute = attribute;
        }

        public override void Apply()
        {
            item.GetAttributes().Add(attribute);
        }
    }
}
