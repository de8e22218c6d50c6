/*
 * Sets a shield buff's shieldAmount to the amount captured at construction.
 */
using Mechanicus.Dungeon.Data.Buffs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
	public class GameEffectBuffShieldSetAmount : GameEffectItem<BuffShield>
	{
		private readonly int shieldAmount;

		public GameEffectBuffShieldSetAmount(BuffShield buff, int shieldAmount) : base(buff)
		{
			this.shieldAmount = shieldAmount;
		}

		public override void Apply()
		{
			// The clamp raises negative amounts to zero and leaves the rest unchanged: -5 gives 0,
			// 7 stays 7.
			item.shieldAmount = Mathf.Clamp(shieldAmount, 0, shieldAmount);
		}
	}
}
