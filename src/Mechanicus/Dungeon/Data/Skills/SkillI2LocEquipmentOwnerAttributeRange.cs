/*
 * Fills a localization parameter from the AttributeRange on the modifier behaviour of the skill's
 * equipment.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
   using Mechanicus.Dungeon.Data.Attributes;

   public class SkillI2LocEquipmentOwnerAttributeRange : SkillI2LocEquipmentOwnerAttribute<AttributeRange> { }
}
