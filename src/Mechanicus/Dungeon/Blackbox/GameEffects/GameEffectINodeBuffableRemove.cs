/*
 * Removes a buff from the node's buff collection when Apply runs.
 */
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectINodeBuffableRemove : GameEffectINodeBuffable
    {
        private readonly Buff buff;
        /// <summary>
        /// Nullable so that the caller can leave the instance unspecified; it is passed as it is to
        /// the collection's Remove.
        /// </summary>
        private int? instanceNumber;

        public GameEffectINodeBuffableRemove(INodeBuffable nodeBuffable, Buff buff, int? instanceNumber) : base(nodeBuffable)
        {
            this.buff = buff;
            this.instanceNumber = instanceNumber;
        }

        public override void Apply()
        {
            nodeBuffable.GetBuffs().Remove(buff, instanceNumber);
        }
    }
}
