/*
 * Replays the assigned VFX whenever this buff's world object is refreshed, for example via
 * HUDBuff.Refresh.
 */
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.HUD
{
    public class WorldBuffImmobilize : WorldBuffObject
    {

        [SerializeField]
        private VFX vfx;

        public override void Refresh()
        {
            vfx.Play();
        }
    }
}
