/*
 * Fills a localization parameter from the skill's AttributeConsumableUseItem value.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
   using Mechanicus.Dungeon.Data.Attributes;

   public class SkillI2LocAttributeConsumableUseItem : SkillI2LocAttribute<AttributeConsumableUseItem> { }
}
