/*
 * Lowers a shield buff by setting its amount to the current amount minus the damage, through one
 * game effect; no steps are queued.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
	public class ActionBuffShieldDamage : ActionItem<INodeBuffable>
	{
		private BuffShield buff;

		private int damage;

		public ActionBuffShieldDamage(INodeBuffable nodeBuffable, BuffShield buff, int damage)
			: base(nodeBuffable)
		{
			this.buff = buff;
			this.damage = damage;
		}

		public override void ManageGameEffects()
		{
			// The amount is read when effects are managed, not when the action is built; example:
			// shieldAmount 10 and damage 4 sets 6.
			Apply(new GameEffectBuffShieldSetAmount(buff, buff.shieldAmount - damage));
		}

		public override void ManageSteps()
		{
		}
	}
}
