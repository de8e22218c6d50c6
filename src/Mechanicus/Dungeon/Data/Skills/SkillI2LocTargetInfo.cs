/*
 * Dynamic localization parameters that read a skill's targeting data. Both look up the skill's
 * target behaviour and the target info at a configured index, then fill the parameter from that
 * info's area range or from its values. When the skill, target behaviour or target info is
 * missing, the parameter comes back named but without a value, and the plural value is left
 * unchanged.
 */
using ZenveVik.I2Localization;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
	public class SkillI2LocTargetInfoRange : SkillI2LocDynamicValue
	{
		[SerializeField] private int targetInfoIndex = 0;
		public SkillI2LocTargetInfoRange() : base() { }
		public override I2LocParamValue GetDynamicParam(ISkill skill, ref string valueUsedForPlural)
		{
			I2LocParamValue param = new I2LocParamValue() {
				Name = paramName.ToString()
			};
			if(skill == null)
				return param;
			SkillBehaviourTarget target = skill.Get<SkillBehaviourTarget>();
			if(target == null)
				return param;
			// targetInfoIndex defaults to 0, the first target info. The explicit cast below
			// requires the info to implement ITargetResearcher, or it throws InvalidCastException.
			SkillBehaviourTargetInfo targetInfo = target.GetInfo(targetInfoIndex);
			if(targetInfo == null)
				return param;
			// The shown text is the whole range's text, while the plural uses only its Max. A
			// range with Max 3 therefore pluralizes on "3", whatever its text shows.
			param.Value = ((ITargetResearcher)targetInfo).GetAreaRange().GetRange().GetText();
			valueUsedForPlural = ((ITargetResearcher)targetInfo).GetAreaRange().GetRange().Max.ToString();
			return param;
		}
	}
	public class SkillI2LocTargetInfoValue : SkillI2LocDynamicValue
	{
		[SerializeField] private int targetInfoIndex = 0;
		public SkillI2LocTargetInfoValue() : base() { }
		public override I2LocParamValue GetDynamicParam(ISkill skill, ref string valueUsedForPlural)
		{
			I2LocParamValue param = new I2LocParamValue() {
				Name = paramName.ToString()
			};
			if(skill == null)
				return param;
			SkillBehaviourTarget target = skill.Get<SkillBehaviourTarget>();
			if(target == null)
				return param;
			SkillBehaviourTargetInfo targetInfo = target.GetInfo(targetInfoIndex);
			if(targetInfo == null)
				return param;
			// Each value overwrites the previous one, so only the last value remains. Values with
			// Max 2 then 4 leave the plural at "4", and an empty sequence leaves Value unset.
			foreach(SkillBehaviourTargetInfoValue value in ((ITargetResearcher)targetInfo).GetValues())
			{
				param.Value = value.GetValue().GetText();
				valueUsedForPlural = value.GetValue().Max.ToString();
			}
			return param;
		}
	}
}
