/*
 * Variant of the awake level display whose Refresh, including the one Show calls, redraws only the
 * gauge and leaves the modifier buttons untouched.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Mechanicus.Dungeon.Data.Level;
using TMPro;
using I2.Loc;

namespace Mechanicus.Dungeon.UI
{
    public class UIAwakeLevelPopup : UIAwakeLevel
    {
        public override void Refresh()
        {
            RefreshGauge();
        }
    }
}
