/*
 * Inspector test harness that starts the meta game either from a fresh save or from an existing
 * ark save. Odin attributes show the new-game options only when newGame is set and the profile
 * dropdown only when it is not. GetProfileIds fills that dropdown.
 */
#region USING

using Mechanicus.Game;
using Mechanicus.Saves;
using Mechanicus.ArkMechanicus.Libraries;

using Sirenix.OdinInspector;
using Sirenix.Serialization;
using Sirenix.Utilities;
using DG.Tweening;
using I2.Loc;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

#endregion

namespace Mechanicus.ArkMechanicus
{
public class ArkMechanicusTest : SerializedMonoBehaviour
{
    #region VARIABLES

    [SerializeField]private bool newGame;
    [SerializeField, ShowIf("newGame", true)] private bool skipTuto;
    [SerializeField, ShowIf("newGame", true)] private int startNecronCooldown;
    [SerializeField, HideIf("newGame", true), ValueDropdown("GetProfileIds")] private int profileIndex;
    #endregion

    #region UNITY

    IList<ValueDropdownItem<int>> GetProfileIds()
    {
        SaveManager.RefreshSaveStates();
        ValueDropdownList<int> list = new ValueDropdownList<int>();
        foreach(SaveState state in SaveManager.GetAllSaveStates())
        {
            if(!state.IsState(SaveState.Data.STATE.ARK_MECHANICUS))
            {
                continue;
            }

            list.Add(state.GetEditorName(), state.data.index);
        }

        // With no ark saves to pick, the harness falls back to a new game.
        if(list.Count == 0)
        {
            newGame = true;
        }

        return list;
    }
    #endregion

    #region METHODS

    public void Test()
    {
        // Sets the current game state to meta before creating or loading a save.
        Mechanicus.Config.GameStateConfig.Current = Mechanicus.Config.GameStateConfig.meta;
        if(newGame)
        {
            GameNewSaveState.NewGame();
            if(skipTuto)
            {
                SaveManager.Get().dataArk.SkipTutorial();
            }

            // Set after SkipTutorial, so the chosen countdown is the final value.
            SaveManager.Get().dataArk.story.OverallNecronCountdown = startNecronCooldown;
        }
        else
        {
            GameLoadSaveState.Load(profileIndex);
        }
    }

    #endregion

}
}
