/*
 * Localizable text entry for a skill. It holds a term plus fixed and skill-dependent parameters,
 * receives its skill through Initialize, and produces its parameter list lazily while tracking
 * which value decides the plural form.
 */
using ZenveVik.I2Localization;
using ZenveVik.Utils.I2Localization;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
	public class SkillI2LocItem : ILocalizable
	{
		private ISkill skill;
		[SerializeField, I2LocTermsPopup] private string term;
		[SerializeField] private List<I2LocParamValue> termParams;
		[SerializeField] private List<SkillI2LocDynamicValue> dynamicParams;
		private string valueUsedForPlural = null;

		public SkillI2LocItem() { }
		public SkillI2LocItem(string term, List<I2LocParamValue> termParams, List<SkillI2LocDynamicValue> dynamicParams)
		{
			this.term = term;
			this.termParams = termParams;
			this.dynamicParams = dynamicParams;
		}
		/// <summary>
		/// A linked object that is not an ISkill leaves skill null, and that null is what the
		/// dynamic parameters then receive.
		/// </summary>
		void ILocalizable.Initialize(object linkedObject) { skill = linkedObject as ISkill; }
		string ILocalizable.GetTerm() { return term; }
		/// <summary>
		/// valueUsedForPlural changes only while this sequence is enumerated. Each fixed parameter
		/// overwrites it, then each dynamic parameter may replace it through ref. With fixed values
		/// "3" then "5" and no dynamic override, it ends as "5".
		/// </summary>
		IEnumerable<I2LocParamValue> ILocalizable.GetParams()
		{
			if(termParams != null)
				foreach(I2LocParamValue param in termParams)
				{
					valueUsedForPlural = param.Value;
					yield return param;
				}
			if(dynamicParams != null)
				foreach(SkillI2LocDynamicValue param in dynamicParams)
					yield return param.GetDynamicParam(skill, ref valueUsedForPlural);
		}
		string ILocalizable.ValueUseForPlural { get { return valueUsedForPlural; } set { valueUsedForPlural = value; } }
	}
}
