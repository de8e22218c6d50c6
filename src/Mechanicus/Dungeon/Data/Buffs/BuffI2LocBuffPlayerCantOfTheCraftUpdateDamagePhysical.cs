/*
 * Fills a text parameter with the damageAdded of a BuffPlayerCantOfTheCraftUpdateDamagePhysical
 * and also stores that string as the plural value.
 */
using ZenveVik.I2Localization;
using JetBrains.Annotations;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffI2LocBuffPlayerCantOfTheCraftUpdateDamagePhysical : BuffI2LocBuff<BuffPlayerCantOfTheCraftUpdateDamagePhysical>
	{
		protected override void SetData(BuffPlayerCantOfTheCraftUpdateDamagePhysical buff, ref I2LocParamValue data, ref string valueUsedForPlural)
		{
			data.Value = buff.damageAdded.ToString();
			valueUsedForPlural = data.Value;
		}
	}
}
