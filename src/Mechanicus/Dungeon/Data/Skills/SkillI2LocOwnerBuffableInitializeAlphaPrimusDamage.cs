/*
 * Shows the AttributeDamage modifier of the skill's BuffAlphaPrimus, cast to int so that any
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

   public class SkillI2LocOwnerBuffableInitializeAlphaPrimusDamage : SkillI2LocOwnerBuffableInitialize<BuffAlphaPrimus>
   {
      protected override void SetData([NotNull] BuffAlphaPrimus buff, ref I2LocParamValue data, ref string valueUsedForPlural)
      {
         var attribut = buff.GetModifiers().OfType<AttributeDamage>().First();

         data.Value = ((int)attribut.GetValue()).ToString();
         valueUsedForPlural = data.Value;
      }
   }
}
