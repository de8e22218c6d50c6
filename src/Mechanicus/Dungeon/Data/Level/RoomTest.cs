/*
 * Inspector setup for running a room scene directly. It picks either a new-game run, with
 * template, mission, team and battle options, or a saved battle profile. Odin's ShowIf shows each
 * field only in its state, and the defeated flags appear only for the Szaregon boss scene.
 * Room.InitTesting reads the state, team, mission and template from this component.
 */
using System.Collections;
using System.Collections.Generic;
using ZenveVik.Utils;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Mechanicus.Dungeon.Data.Level
{
    public class RoomTest : SerializedMonoBehaviour
    {
        public enum STATE
        {
            NEW_GAME,
            LOAD_GAME,
        }

        [UnityEngine.SerializeField]
        private STATE state;

        [ShowIf("state", STATE.NEW_GAME)]
        [Required(InfoMessageType.Error)]
        [SceneObjectsOnly]
        [HideLabel]
        public RoomTemplate template;

        [ShowIf("state", STATE.NEW_GAME)]
        public Mission mission;

        [ShowIf("state", STATE.NEW_GAME)]
        public int awakeLevel;

        [ShowIf("state", STATE.NEW_GAME)]
        public bool infiniteTurn;

        [ShowIf("state", STATE.NEW_GAME)]
        public bool tryToSpawnTroopsAtStart;

        [ShowIf("state", STATE.NEW_GAME)]
        public bool enableBattleDialog;

        [ShowIf("IsSzaregonBoss")]
        public bool ekropisDefeated;

        [ShowIf("IsSzaregonBoss")]
        public bool agrolekhDefeated;

        [ShowIf("IsSzaregonBoss")]
        public bool ubjaoDefeated;

        [ShowIf("IsSzaregonBoss")]
        public bool neftuskDefeated;

        [ShowIf("IsSzaregonBoss")]
        public bool mhelobDefeated;

        [ShowIf("state", STATE.NEW_GAME)]
        [AssetList(Path = "/Scenes/Dungeon/Exploration/Teams")]
        [InlineEditor(InlineEditorModes.GUIOnly)]
        public TeamTest team;

        [ValueDropdown("GetProfileIds")]
        [ShowIf("state", STATE.LOAD_GAME)]
        public int profileIndex;

        /// <summary>
        /// True only in the new-game state with the active scene named Szaregon_B_04_Boss; the
        /// inspector evaluates it to decide whether to show the defeated flags.
        /// </summary>
        private bool IsSzaregonBoss()
        {
            if (state != STATE.NEW_GAME)
            {
                return false;
            }

            Scene scene = SceneManager.GetActiveScene();
            if (scene.name == "Szaregon_B_04_Boss")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds the profileIndex dropdown from refreshed save states. A save is listed only if it
        /// is in the BATTLE state and its battleId equals this room's scene name; its label is its
        /// editor name and its value is data.index.
        /// </summary>
        private IList<ValueDropdownItem<int>> GetProfileIds()
        {
            var list = new ValueDropdownList<int>();

            SaveManager.RefreshSaveStates();
            foreach (var saveState in SaveManager.GetAllSaveStates())
            {
                if (!saveState.IsState(SaveState.Data.STATE.BATTLE))
                {
                    continue;
                }

                if (saveState.data.battleId != GetComponent<Room>().roomData.GetSceneName())
                {
                    continue;
                }

                list.Add(saveState.GetEditorName(), saveState.data.index);
            }

            // With no matching save the state falls back to NEW_GAME, so the inspector leaves the
            // load-game view.
            if (list.Count == 0)
            {
                state = STATE.NEW_GAME;
            }

            return list;
        }

        public STATE GetState()
        {
            return STATE.NEW_GAME;
        }
    }
}
