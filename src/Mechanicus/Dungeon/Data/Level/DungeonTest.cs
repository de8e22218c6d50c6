/*
 * Editor component that tells a dungeon scene played directly whether to start from a
 * DungeonTemplate or from a save profile; the inspector shows only the field for the chosen state.
 */
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Data.Level
{
    public class DungeonTest : SerializedMonoBehaviour
    {
        public enum STATE
        {
            NEW_GAME,
            LOAD_GAME,
        }

        public STATE state;
        [AssetsOnly, ShowIf("state", STATE.NEW_GAME), InlineEditor]
        public DungeonTemplate template;
        [ShowIf("state", STATE.LOAD_GAME), ValueDropdown("GetProfileIds")]
        public int profileIndex;

        IList<ValueDropdownItem<int>> GetProfileIds()
        {
            ValueDropdownList<int> dropdown = new ValueDropdownList<int>();

            foreach (var state in SaveManager.GetAllSaveStates())
            {
                // Only saves in the DUNGEON or BATTLE state are offered, each labelled with its
                // editor name and keyed by its save index.
                if (!state.IsState(SaveState.Data.STATE.DUNGEON) && !state.IsState(SaveState.Data.STATE.BATTLE))
                    continue;

                dropdown.Add(state.GetEditorName(), state.data.index);
            }

            // With no such save, building the list switches the state to NEW_GAME as a side
            // effect.
            if(dropdown.Count == 0)
                state = STATE.NEW_GAME;
            return dropdown;
        }
    }
}
