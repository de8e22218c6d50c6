/*
 * Sizes the world object to the aggro area: scale is twice the range's maximum on every axis, so a
 * maximum of 3 gives (6, 6, 6). The buff must be a BuffAggro; otherwise the cast yields null and
 * Refresh throws.
 */
using Mechanicus.Dungeon.Data.Buffs;
using UnityEngine;

namespace Mechanicus.Dungeon.HUD
{
    public class WorldBuffAggro : WorldBuffObject
    {

        public override void Refresh()
        {
            BuffAggro buffAggro = this.buff as BuffAggro;
            this.transform.localScale = Vector3.one * buffAggro.GetArea().GetRange().Max * 2;
        }
    }
}
