/*
 * Uses one charge of the buff by decrementing its nbUse directly. This effect does not check
 * whether the count reaches zero.
 */
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectINodeBuffableUse : GameEffectINodeBuffable
    {
        private readonly Buff buff;

        public GameEffectINodeBuffableUse(INodeBuffable nodeBuffable, Buff buff) : base(nodeBuffable)
        {
            this.buff = buff;
        }

        public override void Apply()
        {
            buff.nbUse--;
        }
    }
}
