/*
 * Replays the assigned VFX each time the buff's world object is refreshed, for example through
 * HUDBuff.Refresh.
 */
using UnityEngine;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.HUD
{
    public class WorldBuffBerserk : WorldBuffObject
    {

        [SerializeField]
        private VFX vfx;

        public override void Refresh()
        {
            vfx.Play();
        }
    }
}
