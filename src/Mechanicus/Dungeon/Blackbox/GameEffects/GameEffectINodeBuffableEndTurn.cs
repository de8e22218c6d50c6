/*
 * Counts a buff down by one turn, logging a warning with the buff and its instance number first.
 * nbTurn is decremented directly on the buff, not through the node's buff collection.
 */
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectINodeBuffableEndTurn : GameEffectINodeBuffable
    {
        private readonly Buff buff;

        public GameEffectINodeBuffableEndTurn(INodeBuffable nodeBuffable, Buff buff) : base(nodeBuffable)
        {
            this.buff = buff;
        }

        public override void Apply()
        {
            Debug.LogWarning("Decrease turn buff " + buff + " " + buff.instanceNumber);
            buff.nbTurn--;
        }
    }
}
