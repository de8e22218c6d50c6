/*
 * Base for buff effects on one node: it keeps the buffable node, and its Apply does nothing. The
 * protected constructor means only subclasses can create it.
 */
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectINodeBuffable : GameEffect
    {
        protected readonly INodeBuffable nodeBuffable;

        protected GameEffectINodeBuffable(INodeBuffable nodeBuffable)
        {
            this.nodeBuffable = nodeBuffable;
        }

        public override void Apply() { }
    }
}
