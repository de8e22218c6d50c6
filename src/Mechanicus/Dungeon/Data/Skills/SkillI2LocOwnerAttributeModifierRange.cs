/*
 * Fills a localization parameter from the AttributeRange on the skill's owner attribute modifier.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
   using Attributes;

   public class SkillI2LocOwnerAttributeModifierRange : SkillI2LocOwnerAttributeModifier<AttributeRange> { }
}
