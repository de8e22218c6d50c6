/*
 * Localizable text for a buff: a term, then fixed parameters, then dynamic parameters computed
 * from the linked buff, along with a tracked plural value.
 */
using System.Collections.Generic;
using ZenveVik.I2Localization;
using ZenveVik.Utils.I2Localization;
using JetBrains.Annotations;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffI2LocItem : ILocalizable
	{
		/// <summary>
		/// Set only by Initialize; it is null if Initialize was never called or was given something
		/// other than a Buff.
		/// </summary>
		private Buff buff;

		[SerializeField]
		[I2LocTermsPopup(null, null, null)]
		private string term;

		[SerializeField]
		private List<I2LocParamValue> termParams;

		[SerializeField]
		private List<BuffI2LocDynamicValue> dynamicParams;

		private string valueUsedForPlural;

		public BuffI2LocItem()
		{
		}

		public BuffI2LocItem(string term, List<I2LocParamValue> termParams, List<BuffI2LocDynamicValue> dynamicParams)
		{
			this.term = term;
			this.termParams = termParams;
			this.dynamicParams = dynamicParams;
		}

		void ILocalizable.Initialize(object linkedObject)
		{
			buff = linkedObject as Buff;
		}

		string ILocalizable.GetTerm()
		{
			return term;
		}

		/// <summary>
		/// Lazy iterator: dynamic values are computed only as enumeration reaches them. Each one
		/// that reaches SetData overwrites valueUsedForPlural, so read the plural value after
		/// enumerating.
		/// </summary>
		IEnumerable<I2LocParamValue> ILocalizable.GetParams()
		{
			if (termParams != null)
			{
				foreach (I2LocParamValue param in termParams)
				{
					yield return param;
				}
			}
			if (dynamicParams != null)
			{
				foreach (BuffI2LocDynamicValue dynamicParam in dynamicParams)
				{
					yield return dynamicParam.GetDynamicParam(buff, ref valueUsedForPlural);
				}
			}
		}

		string ILocalizable.ValueUseForPlural
		{
			get
			{
				return valueUsedForPlural;
			}
			set
			{
				valueUsedForPlural = value;
			}
		}
	}
}
