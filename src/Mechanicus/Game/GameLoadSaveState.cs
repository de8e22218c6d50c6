/*
 * Clears TimeManager state and kills every DOTween tween before SaveManager loads the given save
 * slot.
 */
using ZenveVik.TimeManager;
using DG.Tweening;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Game
{
    public static class GameLoadSaveState
    {
        public static void Load(int index)
        {
            TimeManager.Clean();
            DOTween.KillAll();
            SaveManager.Load(index);
        }
    }
}
