/*
 * A buff whose attack trigger supplies TaskBuffRadiumBulletsOnAttack.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;

namespace Mechanicus.Dungeon.Data.Buffs {
	public class BuffRadiumBullets : Buff, IBuffTriggerAttack {
		/// <summary>
		/// Defaults to 1. Clone copies it so clones keep the configured amount.
		/// </summary>
		public int damagePerAttack = 1;
		
		public BuffRadiumBullets() {

		}

		public ITaskBuff GetTask() {
			return new TaskBuffRadiumBulletsOnAttack();
		}

		public override object Clone() {
			var buff = (BuffRadiumBullets)base.Clone();
			
			buff.damagePerAttack = this.damagePerAttack;
			
			return buff;
		}
	}
}
