/*
 * Replays the assigned VFX every time the buff's world object is refreshed, for example through
 * HUDBuff.Refresh.
 */
using DG.Tweening;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.HUD
{
    public class WorldBuffAcid : WorldBuffObject
    {

        [SerializeField]
        private VFX vfx;

        public override void Refresh()
        {
            vfx.Play();
        }
    }
}
