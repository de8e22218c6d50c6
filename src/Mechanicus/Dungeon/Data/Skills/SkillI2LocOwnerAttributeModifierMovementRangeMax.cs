/*
 * Fills a localization parameter from the AttributeMovementRangeMax on the skill's owner attribute
 * modifier.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
   using Attributes;

   public class SkillI2LocOwnerAttributeModifierMovementRangeMax : SkillI2LocOwnerAttributeModifier<AttributeMovementRangeMax> { }
}
