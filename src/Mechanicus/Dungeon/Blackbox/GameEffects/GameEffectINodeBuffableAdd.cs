/*
 * Adds a buff to the node's buff collection when Apply runs.
 */
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
	public class GameEffectINodeBuffableAdd : GameEffectINodeBuffable
	{
		private readonly Buff buff;
		/// <summary>
		/// Apply sets this to whatever the buff collection's Add returns; it stays null until Apply
		/// has run.
		/// </summary>
		public Buff generatedBuff;

		public GameEffectINodeBuffableAdd(INodeBuffable nodeBuffable, Buff buff) : base(nodeBuffable)
		{
			this.buff = buff;
		}

		public override void Apply()
		{
			generatedBuff = nodeBuffable.GetBuffs().Add(buff);
		}
	}
}
