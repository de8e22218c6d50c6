/*
 * Shows the AttributeCritical modifier of the skill's BuffDominusBuff, cast to int so that any
 * fraction is dropped. The buff must hold at least one such modifier, because First() throws on an
 * empty sequence; if there are several, the first one is used.
 */
namespace Mechanicus.Dungeon.Data.Skills
{
   using System.Linq;
   using ZenveVik.I2Localization;
   using JetBrains.Annotations;
   using Attributes;
   using Buffs;

   public class SkillI2LocOwnerBuffableInitializeDominusCritical : SkillI2LocOwnerBuffableInitialize<BuffDominusBuff>
   {
      protected override void SetData([NotNull] BuffDominusBuff buff, ref I2LocParamValue data, ref string valueUsedForPlural)
      {
         var attribut = buff.GetModifiers().OfType<AttributeCritical>().First();
         
         data.Value = ((int)attribut.GetValue()).ToString();
         valueUsedForPlural = data.Value;
      }
   }
}
