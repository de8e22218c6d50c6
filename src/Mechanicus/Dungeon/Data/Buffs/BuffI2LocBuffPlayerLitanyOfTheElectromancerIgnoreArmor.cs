/*
 * Fills a text parameter with an attack count. It prefers the matching buff instance held by the
 * Mechanicus node over the buff passed in.
 */
using ZenveVik.I2Localization;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Data.Buffs
{
	public class BuffI2LocBuffPlayerLitanyOfTheElectromancerIgnoreArmor : BuffI2LocBuff<BuffPlayerLitanyOfTheElectromancerIgnoreArmor>
	{
		protected override void SetData(BuffPlayerLitanyOfTheElectromancerIgnoreArmor buff, ref I2LocParamValue data, ref string valueUsedForPlural)
		{
			// If the Mechanicus buff collection has no match, the passed buff's nbAttack is shown
			// instead; both branches also set the plural value.
			BuffPlayerLitanyOfTheElectromancerIgnoreArmor instanceFromPlayer = ((INodeBuffable)DungeonManager.GetMechanicus()).GetBuffs().Get<BuffPlayerLitanyOfTheElectromancerIgnoreArmor>(buff);
			if (instanceFromPlayer == null)
			{
				data.Value = buff.nbAttack.ToString();
				valueUsedForPlural = data.Value;
			}
			else
			{
				data.Value = instanceFromPlayer.nbAttack.ToString();
				valueUsedForPlural = data.Value;
			}
		}
	}
}
