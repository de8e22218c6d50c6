/*
 * A shared entity with no skills and no attribute modifiers. The private constructor makes the
 * static blank field the only instance, and each getter returns the same empty container on every
 * call.
 */
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Skills;

namespace Mechanicus.ArkMechanicus.Entities
{
    public class EntityEmpty : ISkillable, IAttributable
    {
        public static EntityEmpty blank = new EntityEmpty();

        AttributeModifierContainer attributeModifierContainer;
        SkillContainer skillContainer;

        private EntityEmpty()
        {
            attributeModifierContainer = new AttributeModifierContainer();
            skillContainer = new SkillContainer();
        }

        public AttributeModifierContainer GetAttributes()
        {
            return attributeModifierContainer;
        }

        public SkillContainer GetSkills()
        {
            return skillContainer;
        }
    }
}
