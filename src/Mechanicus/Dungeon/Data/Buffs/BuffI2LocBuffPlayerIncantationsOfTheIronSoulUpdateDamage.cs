/*
 * Fills a text parameter with the damageAdded of a BuffPlayerIncantationOfTheIronSoulUpdateDamage
 * and also stores that string as the plural value.
 */
using ZenveVik.I2Localization;
using JetBrains.Annotations;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffI2LocBuffPlayerIncantationsOfTheIronSoulUpdateDamage : BuffI2LocBuff<BuffPlayerIncantationOfTheIronSoulUpdateDamage>
	{
		protected override void SetData(BuffPlayerIncantationOfTheIronSoulUpdateDamage buff, ref I2LocParamValue data, ref string valueUsedForPlural)
		{
			data.Value = buff.damageAdded.ToString();
			valueUsedForPlural = data.Value;
		}
	}
}
