/*
 * Fills a localization parameter from the AttributeWeaponCognitionCost on the skill's owner
 * attribute modifier.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
   using Mechanicus.Dungeon.Data.Attributes;

   public class SkillI2LocOwnerAttributeModifierWeaponCognitionCost : SkillI2LocOwnerAttributeModifier<AttributeWeaponCognitionCost> { }
}
