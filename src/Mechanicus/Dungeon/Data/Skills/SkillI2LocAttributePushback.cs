/*
 * Fills a localization parameter from the skill's AttributePushBack value.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
   using Mechanicus.Dungeon.Data.Attributes;

   public class SkillI2LocAttributePushback : SkillI2LocAttribute<AttributePushBack> { }
}
