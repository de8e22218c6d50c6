/*
 * Represents one save slot on disk: a folder named after the slot index, holding a header file and
 * up to three payload files, each of which may be paired with a .ref file. LoadInfo reads only the
 * header struct Data, which is enough to list slots. Load reads the payloads with Sirenix
 * serialization, passing the Unity objects stored in each .ref file so that references can be
 * restored. Save writes the selected payloads and then rewrites the header with the new state and
 * timestamp. SaveUtils defines the folder layout and the index ranges that separate normal,
 * autosave and report slots, and SaveDataArkMechanicus builds and post-processes the meta payload.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Mechanicus.Dungeon.Data.Level;
using I2.Loc;
using Sirenix.Serialization;
using System.IO;
using System.Linq;

namespace Mechanicus.Saves
{
    /// <summary>
    /// Payload fields can be null. Create fills only data and dataArk, and Load leaves a field
    /// unchanged when its file is missing.
    /// </summary>
    public class SaveState
    {
#region data
    /// <summary>
    /// Data is a struct held in a field, so writes such as this.data.state modify the slot's own
    /// header.
    /// </summary>
    public Data data;
    public SaveDataArkMechanicus dataArk;
    public SaveDataDungeon dataDungeon;
    public SaveDataBattle dataBattle;
#endregion

#region Definitions
        /// <summary>
        /// Public because SaveManager checks for this file to decide whether a folder is a valid
        /// slot.
        /// </summary>
        public const string FILE_SAVE_STATE = "SaveState.sav";
        private const string FILE_META     = "Meta.sav";
        private const string FILE_DUNGEON  = "Dungeon.sav";
        private const string FILE_BATTLE   = "Battle.sav";
        /// <summary>
        /// Appended to a payload name, so "Dungeon.sav" pairs with "Dungeon.sav.ref".
        /// </summary>
        private const string FILE_SUFFIX_REF = ".ref";
#endregion

#region Contructor

        /// <summary>
        /// Builds the slot in memory only. The folder and files appear when Save runs, and dungeon
        /// and battle data stay null until assigned.
        /// </summary>
        public static SaveState Create(int index, Data.TYPE type)
        {
            var saveState = new SaveState();
            saveState.data = GetDefaultData(index, type);
            saveState.dataArk = SaveDataArkMechanicus.GetDefault();
            return saveState;
        }

        /// <summary>
        /// New slots default to JSON, which sets the format of every payload and .ref file the slot
        /// writes. The two timestamps come from separate reads of the clock.
        /// </summary>
        private static Data GetDefaultData(int index, Data.TYPE type)
        {
            return new Data()
            {
                type           = type,
                dateCreated    = System.DateTime.Now,
                dateUpdated    = System.DateTime.Now,
                index          = index,
                format         = DataFormat.JSON,
                state          = Data.STATE.ARK_MECHANICUS
            };
        }

        public bool IsState(Data.STATE state)
        {
            if(data.state == state) { return true; }
            return false;
        }

#endregion

#region Methods

        /// <summary>
        /// Takes the index as a parameter because data, and with it data.index, is not populated
        /// yet. The header is always read as JSON, whatever format it records, and opening throws
        /// if the file is missing.
        /// </summary>
        public void LoadInfo(int index)
        {
            using (FileStream fileStream = new FileStream(GetPath(index) + FILE_SAVE_STATE, FileMode.Open, FileAccess.Read))
            {
                using(BinaryReader reader = new BinaryReader(fileStream))
                {
                    this.data = SerializationUtility.DeserializeValue<Data>(reader.BaseStream, DataFormat.JSON);
                }
            }
        }
        private void SaveInfo(SAVE_DATA saveData)
        {
            // SAVE_DATA.ALL matches no case, so it keeps the previous state and only refreshes the
            // timestamp.
            switch (saveData)
            {
                case SAVE_DATA.ARK_MECHANICUS: this.data.state  = Data.STATE.ARK_MECHANICUS; break;
                case SAVE_DATA.DUNGEON       : this.data.state  = Data.STATE.DUNGEON       ; break;
                case SAVE_DATA.BATTLE        : this.data.state  = Data.STATE.BATTLE;         break;
            }
            this.data.dateUpdated = System.DateTime.Now;
            byte[] bytes = SerializationUtility.SerializeValue<Data>(this.data, DataFormat.JSON);
            // FileMode.Create truncates an existing header. BinaryWriter.Write(byte[]) writes the
            // raw bytes without a length prefix, so the file is plain serialized JSON that
            // LoadInfo can read back.
            using (FileStream fileStream = new FileStream(GetPath() + FILE_SAVE_STATE, FileMode.Create, FileAccess.Write, FileShare.Write))
            {
                using (BinaryWriter writer = new BinaryWriter(fileStream))
                {
                    writer.Write(bytes);
                }
            }
        }

        /// <summary>
        /// Each part is loaded independently. A missing file leaves that field with whatever it
        /// held before.
        /// </summary>
        public void Load()
        {
            Load<SaveDataArkMechanicus>(ref dataArk, FILE_META);
            Load<SaveDataDungeon>(ref dataDungeon, FILE_DUNGEON);
            Load<SaveDataBattle>(ref dataBattle, FILE_BATTLE);
        }

        private void Load<T>(ref T saveData, string filename) where T : SaveData
        {
            if(!File.Exists(GetPath() + filename)){ return; }
            List<UnityEngine.Object> refUnityObjects = null;
            // The .ref file is read first because its object list is handed to the payload
            // deserializer to restore Unity object references. Without the file, null is passed.
            if(File.Exists(GetPath() + filename + FILE_SUFFIX_REF))
            {
                using (FileStream fileStream = new FileStream(GetPath() + filename + FILE_SUFFIX_REF, FileMode.Open, FileAccess.Read))
                {
                    using(BinaryReader reader = new BinaryReader(fileStream))
                    {
                        // Uses data.format, so the header must already be loaded or created.
                        var refFile = SerializationUtility.DeserializeValue<SaveDataReference>(reader.BaseStream, this.data.format);
                        refUnityObjects = refFile.unityObjects;
                    }
                }
            }
            using (FileStream fileStream = new FileStream(GetPath() + filename, FileMode.Open, FileAccess.Read))
            {
                using(BinaryReader reader = new BinaryReader(fileStream))
                {
                    saveData = SerializationUtility.DeserializeValue<T>(reader.BaseStream, this.data.format, refUnityObjects);
                }
            }
            // Lets the payload rebuild runtime state after deserialization.
            saveData.DataLoaded();
        }

        public void Delete(SAVE_DATA saveData)
        {
            switch (saveData)
            {
                // ALL removes the folder recursively but leaves the in-memory payload fields
                // intact. The single-part cases also null the field.
                case SAVE_DATA.ALL            : if(Directory.Exists(SaveUtils.GetProfilePath(data.index))) { Directory.Delete(SaveUtils.GetProfilePath(data.index), true); } break;
                case SAVE_DATA.ARK_MECHANICUS : Delete<SaveDataArkMechanicus>(ref dataArk    , FILE_META); break;
                case SAVE_DATA.DUNGEON        : Delete<SaveDataDungeon      >(ref dataDungeon , FILE_DUNGEON); break;
                case SAVE_DATA.BATTLE         : Delete<SaveDataBattle       >(ref dataBattle  , FILE_BATTLE); break;
            }
        }

        /// <summary>
        /// The field is passed by ref so that clearing it here clears the slot's own field. Both
        /// files are removed only if they exist.
        /// </summary>
        private void Delete<T>(ref T saveData, string filename) where T : SaveData
        {
            saveData = null;
            if(File.Exists(GetPath() + filename + FILE_SUFFIX_REF))
            {
                File.Delete(GetPath() + filename + FILE_SUFFIX_REF);
            }
            if(File.Exists(GetPath() + filename))
            {
                File.Delete(GetPath() + filename);
            }
        }

        public void Unload()
        {

        }

        public void Save(SAVE_DATA saveData, Data.TYPE type, int? overrideIndex = null)
        {
            this.data.type = type;
            // Moving to a different index wipes the target folder first. For example, saving slot
            // 2 with overrideIndex 5 clears folder 5 and then writes there, leaving folder 2 as it
            // was.
            if(overrideIndex.HasValue && data.index != overrideIndex.Value)
            {
                data.index = overrideIndex.Value;
                // actually delete all the data that exists with the new index
                if(Directory.Exists(SaveUtils.GetProfilePath(data.index))) { Directory.Delete(SaveUtils.GetProfilePath(data.index), true); }
            }
            // The folder must exist before the FileStream calls below can create files in it.
            if(!Directory.Exists(SaveUtils.GetProfilePath(data.index)))
            {
                Directory.CreateDirectory(SaveUtils.GetProfilePath(data.index));
            }

            // Falls back to 0 when the meta payload, its story or its mission list is missing.
            if(this.dataArk != null && this.dataArk.story != null && this.dataArk.story.GetMissionsDone() != null)
            {
                this.data.currentDeployment = this.dataArk.story.OverallNecronCountdown;
            }
            else
            {
                this.data.currentDeployment = 0;
            }

            switch (saveData)
            {
                // Save(SaveData, string) returns early on null, so ALL writes only the parts that
                // are present.
                case SAVE_DATA.ALL: this.Save(dataArk, FILE_META); this.Save(dataDungeon, FILE_DUNGEON); this.Save(dataBattle, FILE_BATTLE); break;
                case SAVE_DATA.ARK_MECHANICUS: this.Save(dataArk, FILE_META); break;
                case SAVE_DATA.DUNGEON       : this.Save(dataDungeon, FILE_DUNGEON); break;
                case SAVE_DATA.BATTLE        : this.Save(dataBattle, FILE_BATTLE); break;
            }
            // Only dungeon and battle saves that have a mission get the mission label. ALL and
            // meta-only saves always get the ship name.
            if((saveData == SAVE_DATA.DUNGEON || saveData == SAVE_DATA.BATTLE)
               && dataDungeon != null && dataDungeon.state != null && dataDungeon.state.mission != null)
            {
                this.data.missionName = I2LocalizationManager.Format(ScriptLocalization.Game.SaveStateInMission) + " "
                                       + I2LocalizationManager.TranslateAndFormat(dataDungeon.state.mission.missionName);
            }
            else
            {
                this.data.missionName = I2LocalizationManager.Format(ScriptLocalization.HUB.ShipName);
            }
            // A battle save needs dataBattle and its state, battleData and roomData to be
            // non-null.
            if(saveData == SAVE_DATA.BATTLE)
            {
                this.data.battleId = dataBattle.state.battleData.roomData.GetSceneName();
                this.data.sector = dataBattle.state.battleData.roomData.tileset;
            }
            // The header is written last, so its state and timestamp are updated only after the
            // payloads have been written.
            SaveInfo(saveData);
        }

        private void Save(SaveData saveData, string filename)
        {
            if(saveData == null) { return; }
            // The references output collects the Unity objects found during serialization. Those
            // objects go into the .ref file, which Load<T> passes back to the deserializer.
            var serializableData = SerializationUtility.SerializeValue(saveData, this.data.format, out var references);

            // The old .ref file is removed before writing, so a payload that now has no references
            // is not paired with a stale list.
            if(File.Exists(GetPath() + filename + FILE_SUFFIX_REF))
            {
                File.Delete(GetPath() + filename + FILE_SUFFIX_REF);
            }
            if(references != null)
            {
                SaveDataReference saveRef = new SaveDataReference(references);
                var serializableRef = SerializationUtility.SerializeValue(saveRef, this.data.format);
                using (FileStream fileStream = new FileStream(GetPath() + filename + FILE_SUFFIX_REF, FileMode.Create, FileAccess.Write, FileShare.Write))
                {
                    using (BinaryWriter writer = new BinaryWriter(fileStream))
                    {
                        writer.Write(serializableRef);
                    }
                }
            }
            // FileMode.Create truncates, so a shorter payload leaves no trailing bytes from an
            // earlier save.
            using (FileStream fileStream = new FileStream(GetPath() + filename, FileMode.Create, FileAccess.Write, FileShare.Write))
            {
                using (BinaryWriter writer = new BinaryWriter(fileStream))
                {
                    writer.Write(serializableData);
                }
            }
        }


        private string GetPath()
        {
            return GetPath(data.index);
        }

        /// <summary>
        /// The trailing separator lets file names be appended directly; index 3 gives the root path
        /// followed by "/3/" on systems that use forward slashes.
        /// </summary>
        private string GetPath(int index)
        {
            return SaveUtils.GetProfilePath(index) + SaveUtils.DirectorySeparator;
        }

        public string GetEditorName()
        {
            // Uses a fixed day-month-year pattern, unlike GetName, which uses the localized date
            // format.
            string date = I2LocalizationManager.Format("{0:d-M-yyyy - HH:mm}", data.dateUpdated);
            string name;
            if(string.IsNullOrEmpty(data.saveStateName))
            {
                name = GetDefaultName();
            }
            else
            {
                name = data.saveStateName;
            }
            string report = string.Empty;
            if(data.type == Data.TYPE.REPORT)
            {
                report = "Report | ";
            }
            // The result has the form date | name | mission label | deployment line, prefixed with
            // "Report | " for report slots.
            return report + date + " | " + name + " | " + GetLine2() + " | " + GetLine3();
        }
        public string GetName()
        {
            // The date pattern comes from localization, so the date layout follows the active
            // language.
            string date = I2LocalizationManager.Format("{0:" + ScriptLocalization.Game.SaveStateDateFormat + "}", data.dateUpdated);
            string report = string.Empty;
            if(data.type == Data.TYPE.REPORT)
            {
                report = "Report | ";
            }
            if(string.IsNullOrEmpty(data.saveStateName))
            {
                string name = GetDefaultName();
                return report + date + " | " + name;
            }
            return report + date + " | " + data.saveStateName;
        }

        public string GetDefaultName()
        {
            if(data.type == Data.TYPE.AUTOSAVE)
            {
                // Autosave numbers are one-based from the start of the range: index -498 gives
                // (-498 + 500) + 1 = 3.
                int autoSaveNumber = (data.index + (-SaveUtils.AUTOSAVE_REPORT_INDEX)) + 1;
                return ScriptLocalization.Game.SaveStateAutosave + " " + autoSaveNumber;
            }
            // Other slots show index + 1, so index 0 is displayed as 1.
            return I2LocalizationManager.Format(ScriptLocalization.Game.SaveStateDefaultName, this.data.index + 1);
        }

        public string GetLine1()
        {
            return GetName();
        }
        public string GetLine2()
        {
            return data.missionName;
        }
        public string GetLine3()
        {
            return I2LocalizationManager.Format(ScriptLocalization.HUB.AwakeningLevel, data.currentDeployment);
        }

        public override string ToString()
        {
            return base.ToString() + " index: " + this.data.index + " name: " + this.GetName() + " dateCreated: " + this.data.dateUpdated;
        }

        #endregion

        #region Internal data structures and enums
        /// <summary>
        /// Selects which payload files a call touches. ALL covers all three, and in Delete it
        /// removes the whole folder.
        /// </summary>
        public enum SAVE_DATA
        {
            ALL,
            ARK_MECHANICUS,
            DUNGEON,
            BATTLE
        }

        /// <summary>
        /// The header stored in FILE_SAVE_STATE, read without the payloads so that slot lists stay
        /// cheap.
        /// </summary>
        public struct Data
        {
            public enum STATE
            {
                ARK_MECHANICUS,
                DUNGEON,
                BATTLE
            }
            public enum TYPE
            {
                NORMAL,
                AUTOSAVE,
                REPORT
            }
            public int index;
            public Data.TYPE type;
            public DateTime dateCreated;
            public DateTime dateUpdated;
            public string missionName;
            /// <summary>
            /// Filled from OverallNecronCountdown on each save, or 0 when that is unavailable.
            /// </summary>
            public float currentDeployment;
            public string battleId;
            /// <summary>
            /// Format of the payload and .ref files; the header file is always JSON.
            /// </summary>
            public DataFormat format;
            public Data.STATE state;
            public Room.TILESET sector;
            public string saveStateName;
        }
        #endregion
    }

    public static class SaveUtils
    {
        public static string DirectorySeparator;
        public const string SAVE_REPORT_NAME = "SaveReport";
        /// <summary>
        /// Index ranges: report is -1000, autosaves are -500 through -496, and normal slots are 0
        /// and up. The ranges do not overlap.
        /// </summary>
        public const int SAVE_REPORT_INDEX = -1000;
        public const int AUTOSAVE_REPORT_INDEX = -500;
        public const int AUTOSAVE_NUMBER = 5;
        public const int AUTOSAVE_MINIMUM_DURATION_INTERVAL = 900; // in seconds

        static SaveUtils()
        {
            // Path.DirectorySeparatorChar is a runtime value, so the string is built here rather
            // than declared as a const.
            DirectorySeparator = Path.DirectorySeparatorChar.ToString();
        }

        public static string GetRootSavePath()
        {
            return Application.persistentDataPath + DirectorySeparator + "Saves";
        }

        /// <summary>
        /// The report slot uses the folder name "SaveReport" rather than "-1000", which matches the
        /// check in SaveManager.GetIndexWithDirectoryName.
        /// </summary>
        public static string GetProfilePath(int index)
        {
            if(index == SaveUtils.SAVE_REPORT_INDEX)
            {
                return GetRootSavePath() + DirectorySeparator + SaveUtils.SAVE_REPORT_NAME;
            }
            return GetRootSavePath() + DirectorySeparator + index;
        }

        /// <summary>
        /// A null object maps to Guid.Empty instead of throwing.
        /// </summary>
        public static Guid GetGuid(IObjectUnique obj)
        {
            if(obj == null)
            {
                return Guid.Empty;
            }
            return obj.GetGuid();
        }

        /// <summary>
        /// The upper bound is exclusive: -500 and -496 are autosaves, and -495 is not.
        /// </summary>
        public static bool IsIndexAutosave(int index)
        {
            if(index >= SaveUtils.AUTOSAVE_REPORT_INDEX && index < SaveUtils.AUTOSAVE_REPORT_INDEX + AUTOSAVE_NUMBER)
            {
                return true;
            }
            return false;
        }
    }

    public class SaveDataArkMechanicus : SaveData
    {
        public SaveDataArkMechanicusCanticles   canticles;
        public SaveDataArkMechanicusResources   resources;
        public SaveDataArkMechanicusTech        tech;
        public SaveDataArkMechanicusStory       story;
        public SaveDataArkMechanicusTeam        team;
        public SaveDataArkMechanicusBattle      battle;
        public StatsContainer                   gameStats;
        public List<Mechanicus.Data.Missions.Deployment> deployments;
        public Mechanicus.Data.Missions.Deployment currentDeployment;

        /// <summary>
        /// Each part is created and given its own defaults. gameStats gets only a new container,
        /// and currentDeployment starts as null.
        /// </summary>
        public override void SetDefaultValues()
        {
            this.resources      = new SaveDataArkMechanicusResources();
            this.resources.SetDefaultValues();
            this.tech           = new SaveDataArkMechanicusTech();
            this.tech.SetDefaultValues();
            this.story          = new SaveDataArkMechanicusStory();
            this.story.SetDefaultValues();
            this.team           = new SaveDataArkMechanicusTeam();
            this.team.SetDefaultValues();
            this.battle         = new SaveDataArkMechanicusBattle();
            this.battle.SetDefaultValues();
            this.gameStats      = new StatsContainer();
            this.canticles      = new SaveDataArkMechanicusCanticles();
            this.canticles.SetDefaultValues();
            this.deployments    = new List<Mechanicus.Data.Missions.Deployment>();
            this.currentDeployment = null;
        }

        /// <summary>
        /// Runs each part's post-load hook. Every part must be non-null after deserialization.
        /// </summary>
        public override void DataLoaded()
        {
            this.canticles.DataLoaded();
            this.resources.DataLoaded();
            this.tech.DataLoaded();
            this.story.DataLoaded();
            this.team.DataLoaded();
            this.battle.DataLoaded();
            this.gameStats.Initialize();
            this.canticles.DataLoaded();
        }

        public static SaveDataArkMechanicus GetDefault()
        {
            var state = new SaveDataArkMechanicus();
            state.SetDefaultValues();
            return state;
        }

        public void SkipTutorial()
        {
            this.story.SkipTutorial();
        }

        public List<Mechanicus.Data.Canticles.Canticle> GetUnlockedCanticles()
        {
            // Takes every configured canticle that is unlocked by the stats, adds the owned ones,
            // and passes the combined list to a duplicate-removal helper before returning it.
            var canticles = ZenveVik.AssetLibrary.AssetLibrary.Get<Mechanicus.Data.Libraries.MechanicusLibrary>().canticleConfig.GetAllCanticles().FindAll(c => c.IsUnlocked(gameStats));
            canticles.AddRange(this.canticles.owneds);
            ZenveVik.Utils.ListExtensions.Distinct(canticles);
            return canticles;
        }
    }
}
