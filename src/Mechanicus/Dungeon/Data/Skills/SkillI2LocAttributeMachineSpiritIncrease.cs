/*
 * Fills a localization parameter from the skill's AttributeMachineSpiritIncrease value.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
   using Mechanicus.Dungeon.Data.Attributes;

   public class SkillI2LocAttributeMachineSpiritIncrease : SkillI2LocAttribute<AttributeMachineSpiritIncrease> { }
}
