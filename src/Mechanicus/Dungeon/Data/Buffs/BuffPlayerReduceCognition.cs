/*
 * Player-only singleton buff whose type selects halving or removing cognition. Clone copies that
 * choice to the copy.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Buffs
{
    public class BuffPlayerReduceCognition : BuffPlayerOnly, IBuffSingleton {
        public enum TYPE {
            DIVIDE_BY_2,
            NO_COGNITION
        }
        
        public TYPE type = TYPE.DIVIDE_BY_2;
        
        public override object Clone() {
            BuffPlayerReduceCognition clone = (BuffPlayerReduceCognition)base.Clone();
            clone.type = type;
            return clone;
        }
    }
}
