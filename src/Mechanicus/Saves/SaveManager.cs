/*
 * Keeps an in-memory catalogue of save slots, read from the folders under the root save path, plus
 * the slot that is currently active. RefreshSaveStates rebuilds three collections from disk:
 * normal slots in a list indexed by folder number with null holes, a fixed-length list of autosave
 * slots, and one report slot. The static constructor runs it on first use, and New, both Save
 * overloads and Delete run it again afterwards so the catalogue matches disk. Load makes a slot
 * current; Unload and the Save overload without a state act on that current slot, so one must be
 * loaded or created first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using I2.Loc;
using System.IO;
using System.Linq;
using System.Collections;
using JetBrains.Annotations;

namespace Mechanicus.Saves
{
    [ExecuteInEditMode]
    public static class SaveManager
    {
        static SaveManager()
        {
            RefreshSaveStates();
        }
        /// <summary>
        /// The position in the list equals the slot index. Unused indexes below the highest one
        /// found hold null.
        /// </summary>
        private static List<SaveState> saveStates;
        /// <summary>
        /// Holds AUTOSAVE_NUMBER entries after each refresh. Position i holds index
        /// AUTOSAVE_REPORT_INDEX + i; for example, position 2 is index -498.
        /// </summary>
        private static List<SaveState> autoSaveStates;
        private static SaveState saveStateReport;
        /// <summary>
        /// The current slot, or null when nothing is loaded or when Load found nothing.
        /// </summary>
        private static SaveState saveState;

        public static void RefreshSaveStates()
        {
            SaveManager.saveStates = new List<SaveState>();
            SaveManager.saveStateReport = null;
            SaveManager.autoSaveStates = new List<SaveState>();

            // Pre-filled with nulls so that autosaves found on disk can be written straight into
            // their positions.
            for(int i = 0; i < SaveUtils.AUTOSAVE_NUMBER; i++)
            {
                SaveManager.autoSaveStates.Add(null);
            }

            // Creating the root folder first lets GetDirectories run on a first launch, when no
            // saves exist yet.
            if(!Directory.Exists(SaveUtils.GetRootSavePath())) { Directory.CreateDirectory(SaveUtils.GetRootSavePath()); }
            DirectoryInfo rootSaveInfo = new DirectoryInfo(SaveUtils.GetRootSavePath());
            Dictionary<int, SaveState> statesTemp = new Dictionary<int, SaveState>();
            // Starting at int.MinValue means that if no normal slot is found, maxIndex stays
            // negative and saveStates stays empty.
            int maxIndex = int.MinValue;
            foreach (var directory in rootSaveInfo.GetDirectories())
            {
                var tempIndex = GetIndexWithDirectoryName(directory.Name);
                if (!tempIndex.HasValue) { continue; }
                SaveState tempState = new SaveState();
                // Folders without the header file are skipped, so a folder that was only partly
                // written or was emptied does not appear as a slot.
                if(!File.Exists(SaveUtils.GetProfilePath(tempIndex.Value) + SaveUtils.DirectorySeparator + SaveState.FILE_SAVE_STATE))
                {
                    continue;
                }
                // Reads only the header; payload files are read later by Load.
                tempState.LoadInfo(tempIndex.Value);
                if(SaveUtils.IsIndexAutosave(tempIndex.Value))
                {
                    // For example, folder "-498" lands in position -498 - (-500) = 2.
                    SaveManager.autoSaveStates[tempIndex.Value - SaveUtils.AUTOSAVE_REPORT_INDEX] = tempState;
                    continue;
                }
                if(tempIndex.Value == SaveUtils.SAVE_REPORT_INDEX)
                {
                    SaveManager.saveStateReport = tempState;
                    continue;
                }
                // Negative indexes outside the autosave and report ranges are dropped; for
                // example, folder "-7" is ignored.
                if(tempIndex.Value < 0) { continue; }
                statesTemp.Add(tempIndex.Value, tempState);
                if(tempIndex.HasValue && tempIndex.Value > maxIndex)
                {
                    maxIndex = tempIndex.Value;
                }
            }
            // For example, folders 0 and 3 give maxIndex 3 and the list [s0, null, null, s3].
            if(maxIndex >= 0)
            {
                for (int i = 0; i <= maxIndex; i++)
                {
                    SaveManager.saveStates.Add(null);
                }
                foreach (var state in statesTemp)
                {
                    SaveManager.saveStates[state.Key] = state.Value;
                }
            }
        }

        /// <summary>
        /// "SaveReport" maps to the report index. Other names must parse as integers, such as "3"
        /// or "-498"; anything else returns null and is skipped.
        /// </summary>
        private static int? GetIndexWithDirectoryName(string name)
        {
            if(name == SaveUtils.SAVE_REPORT_NAME) { return SaveUtils.SAVE_REPORT_INDEX; }
            int value;
            if(!int.TryParse(name, out value)) { return null; }
            return value;
        }

        /// <summary>
        /// Takes the lowest null hole, or appends: [s0, null, s2] gives index 1, and [s0, s1] gives
        /// index 2. The slot exists only in memory until saved, so the refresh at the end drops it
        /// from saveStates again, while saveState still holds it.
        /// </summary>
        public static void New()
        {
            SaveState newState = null;
            for (int i = 0; i < SaveManager.saveStates.Count; i++)
            {
                if (SaveManager.saveStates[i] != null) { continue; }
                newState = Create(i);
                SaveManager.saveStates[i] = newState;
                break;
            }
            if(newState == null)
            {
                newState = Create(SaveManager.saveStates.Count);
                SaveManager.saveStates.Add(newState);
            }
            SaveManager.saveState = newState;
            RefreshSaveStates();
            return;
        }

        /// <summary>
        /// When nothing exists at the index, saveState is overwritten with null, so the previous
        /// current slot is no longer current.
        /// </summary>
        public static bool Load(int index)
        {
            SaveManager.saveState = Get(index);
            if(SaveManager.saveState == null)
            {
                return false;
            }
            SaveManager.saveState.Load();
            return true;
        }

        /// <summary>
        /// Requires a current slot; saveState is dereferenced without a check.
        /// </summary>
        public static void Unload()
        {
            SaveManager.saveState.Unload();
            SaveManager.saveState = null;
        }

        /// <summary>
        /// Finds the newest dateUpdated among existing autosaves. With none, lastAutoSave stays at
        /// MinValue and the result is true. If the newest autosave was 600 seconds ago, 600 &lt;
        /// 900 gives false; at 900 seconds it gives true.
        /// </summary>
        public static bool CanAutoSave()
        {
            if(SaveManager.autoSaveStates.Count == 0) { return true; }
            DateTime lastAutoSave = DateTime.MinValue;
            foreach (var state in SaveManager.autoSaveStates)
            {
                if(state == null){ continue; }
                if(state.data.dateUpdated > lastAutoSave)
                {
                    lastAutoSave = state.data.dateUpdated;
                }
            }
            if((DateTime.Now - lastAutoSave).TotalSeconds < SaveUtils.AUTOSAVE_MINIMUM_DURATION_INTERVAL)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The first empty position gets a new in-memory slot at its index; position 1 gives -499.
        /// When every position is filled, sorting by dateUpdated in ascending order returns the
        /// oldest autosave. In both cases autoSaveStates itself is left unchanged.
        /// </summary>
        public static SaveState GetAutosaveState()
        {
            for(int i = 0; i < SaveManager.autoSaveStates.Count; i++)
            {
                if(SaveManager.autoSaveStates[i] == null)
                {
                    int index = SaveUtils.AUTOSAVE_REPORT_INDEX + i;
                    var state = Create(index);
                    return state;
                }
            }
            var autosaveState = SaveManager.autoSaveStates.OrderBy(e => e == null ? DateTime.MinValue : e.data.dateUpdated).ToList().First();
            return autosaveState;
        }

        /// <summary>
        /// Refreshing after the write makes the catalogue pick up slots that existed only in
        /// memory, such as those from New or GetAutosaveState.
        /// </summary>
        public static void Save(SaveState state, SaveState.SAVE_DATA saveData, SaveState.Data.TYPE type, int? overrideIndex = null)
        {
            state.Save(saveData, type, overrideIndex);
            RefreshSaveStates();
        }

        /// <summary>
        /// Acts on the current slot, so it needs a prior Load or New.
        /// </summary>
        public static void Save(SaveState.SAVE_DATA saveData, SaveState.Data.TYPE type, int? overrideIndex = null)
        {
            SaveManager.saveState.Save(saveData, type, overrideIndex);
            RefreshSaveStates();
        }

        /// <summary>
        /// A null state is ignored. Otherwise the slot's whole folder is removed, and the refresh
        /// drops it from the catalogue.
        /// </summary>
        public static void Delete(SaveState saveState)
        {
            if(saveState == null){ return; }
            Debug.Log("Delete " + saveState + " " + SaveUtils.GetProfilePath(saveState.data.index));
            saveState.Delete(SaveState.SAVE_DATA.ALL);
            RefreshSaveStates();
        }

        public static SaveState Get()
        {
            return SaveManager.saveState;
        }

        /// <summary>
        /// The slot type follows the index: -1000 gives REPORT, -500 through -496 give AUTOSAVE,
        /// and anything else gives NORMAL.
        /// </summary>
        private static SaveState Create(int index)
        {
            SaveState.Data.TYPE type = SaveState.Data.TYPE.NORMAL;
            if(index == SaveUtils.SAVE_REPORT_INDEX)
            {
                type = SaveState.Data.TYPE.REPORT;
            }
            else if(SaveUtils.IsIndexAutosave(index))
            {
                type = SaveState.Data.TYPE.AUTOSAVE;
            }
            return SaveState.Create(index, type);
        }

        /// <summary>
        /// Autosaves are matched on their stored data.index rather than by position. Normal indexes
        /// at or beyond Count return null.
        /// </summary>
        [CanBeNull]
        private static SaveState Get(int index)
        {
            if(index == SaveUtils.SAVE_REPORT_INDEX)
            {
                return SaveManager.saveStateReport;
            }
            if(SaveUtils.IsIndexAutosave(index))
            {
                foreach (var state in SaveManager.autoSaveStates)
                {
                    if(state == null) { continue; }
                    if(state.data.index == index)
                    {
                        return state;
                    }
                }
                return null;
            }
            if(index >= SaveManager.saveStates.Count)
            {
                return null;
            }
            return SaveManager.saveStates[index];
        }

        /// <summary>
        /// Yields autosaves first, then normal slots in index order, skipping holes; the report
        /// slot is not included. The fields are read lazily when enumeration runs.
        /// </summary>
        public static IEnumerable<SaveState> GetAllSaveStates()
        {
            foreach (var state in SaveManager.autoSaveStates)
            {
                if(state == null) { continue; }
                yield return state;
            }
            foreach (var state in saveStates)
            {
                if(state == null) { continue; }
                yield return state;
            }
        }

        /// <summary>
        /// Returns the same index that New would pick: the lowest hole, otherwise Count.
        /// </summary>
        public static int GetLastUnusedIndex()
        {
            for (int i = 0; i < SaveManager.saveStates.Count; i++)
            {
                if(SaveManager.saveStates[i] == null) { return i; }
            }
            return SaveManager.saveStates.Count;
        }

        /// <summary>
        /// The displayed number is one-based, so index 2 is shown as 3.
        /// </summary>
        public static string GetNewSaveDefaultName()
        {
            return I2LocalizationManager.Format(ScriptLocalization.Game.SaveStateDefaultName, GetLastUnusedIndex() + 1);
        }
    }
}
