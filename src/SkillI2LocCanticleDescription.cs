/*
 * Builds a localization parameter whose value joins the translated description lines of every
 * canticle from the skill's SkillBehaviourTask, with a newline after each line. For example, two
 * canticles with one and two lines give three lines of text ending in "\n". A missing skill, task
 * behaviour or canticle list returns a parameter with only its name set. Otherwise the whole text
 * is also copied to valueUsedForPlural.
 */
using ZenveVik.I2Localization;
using Mechanicus.Data.Canticles;
using Mechanicus.Dungeon.Data.Skills;
using System.Collections.Generic;
using UnityEngine;

public class SkillI2LocCanticleDescription : SkillI2LocDynamicValue
{
   public override I2LocParamValue GetDynamicParam(ISkill skill, ref string valueUsedForPlural)
   {
      I2LocParamValue dynamicParamValue = new I2LocParamValue()
      { 
         Name = this.paramName.ToString()
      };
      if(skill == null)
      {
         return dynamicParamValue;
      }

      SkillBehaviourTask skillBehaviourTask = skill.Get<SkillBehaviourTask>();

      if (skillBehaviourTask == null)
      {
         return dynamicParamValue;
      }

      List<Canticle> canticles = skillBehaviourTask.GetAllCanticles();
      if (canticles == null)
      {
         return dynamicParamValue;
      }

      // An empty canticle list still sets Value, to an empty string, unlike the null cases above,
      // which leave Value unset.
      string description = System.String.Empty;

      foreach (Canticle canticle in canticles)
      {
         foreach(ILocalizable loc in canticle.GetDescription())
         {
            description += loc.Translate() + "\n";
         }
      }

      dynamicParamValue.Value = description;
      valueUsedForPlural = dynamicParamValue.Value;
      return dynamicParamValue;
   }
}
