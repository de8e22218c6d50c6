/*
 * Replays the assigned VFX on every refresh of this buff's world object, for example from
 * HUDBuff.Refresh.
 */
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.HUD
{
    public class WorldBuffBurn : WorldBuffObject
    {

        [SerializeField]
        private VFX vfx;

        public override void Refresh()
        {
            vfx.Play();
        }

    }
}
