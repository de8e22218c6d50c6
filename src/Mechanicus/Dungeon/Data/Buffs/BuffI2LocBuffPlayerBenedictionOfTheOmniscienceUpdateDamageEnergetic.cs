/*
 * Fills a text parameter with the damageAdded of a
 * BuffPlayerBenedictionOfTheOmniscienceUpdateDamageEnergetic and reuses that string as the plural
 * value; buffs of other types never reach SetData.
 */
using ZenveVik.I2Localization;
using JetBrains.Annotations;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffI2LocBuffPlayerBenedictionOfTheOmniscienceUpdateDamageEnergetic : BuffI2LocBuff<BuffPlayerBenedictionOfTheOmniscienceUpdateDamageEnergetic>
	{
		protected override void SetData(BuffPlayerBenedictionOfTheOmniscienceUpdateDamageEnergetic buff, ref I2LocParamValue data, ref string valueUsedForPlural)
		{
			data.Value = buff.damageAdded.ToString();
			valueUsedForPlural = data.Value;
		}
	}
}
