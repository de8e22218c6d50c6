/*
 * Stores the team part of a save: faction colours and intensity, techpriest data, unlocked troop
 * blueprints and slot counts. The colours are nullable so that a missing value can be told apart;
 * the getters fill it from GameplayConfig on first read. The setters and DataLoaded push the
 * values into global shader properties so materials pick them up. UnlockedTroop records each
 * blueprint once and unlocks platform achievements for some troop types. GetBestAvailableTroops
 * reduces the unlocks to the highest tier of each type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using ZenveVik.AssetLibrary;
using ZenveVik.Platform;
using JetBrains.Annotations;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Config;
using Mechanicus.Data.Customizations;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Libraries;
using UnityEngine;

namespace Mechanicus.Saves
{
    public class SaveDataArkMechanicusTeam : SaveData
    {
        /// <summary>
        /// Null means no colour is saved yet; GetPrimaryColor replaces null with the config colour
        /// and stores it.
        /// </summary>
        [SerializeField]
        private Color? mechanicusPrimaryColor;

        [SerializeField]
        private float? mechanicusPrimaryIntensity;

        [SerializeField]
        private Color? mechanicusSecondaryColor;

        /// <summary>
        /// Each entry's info is reassigned by list index in DataLoaded, so the order of this list
        /// matters.
        /// </summary>
        public List<TechpriestData> techpriestsData;

        public List<TroopBlueprint> unlockedTroops;

        /// <summary>
        /// Neither slot count is set by SetDefaultValues, so a new save starts with 0 for both.
        /// </summary>
        public int nbTechpriestSlots;

        public int nbTroopSlots;

        [OnSerializing]
        internal void OnSerializingMethod(StreamingContext context) { }

        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context) { }

        public override void SetDefaultValues()
        {
            // Goes through the getters, so a new save stores the config fallback values
            // explicitly.
            mechanicusPrimaryColor = GetPrimaryColor();
            mechanicusPrimaryIntensity = GetPrimaryIntensity();
            mechanicusSecondaryColor = GetSecondaryColor();
            techpriestsData = new List<TechpriestData>();
            // unlockedTroops must exist before any unlock or query below, since none of them
            // checks it for null.
            unlockedTroops = new List<TroopBlueprint>();
        }

        public override void DataLoaded()
        {
            // Each getter first fills any missing value from GameplayConfig, so the shader always
            // gets a value.
            Shader.SetGlobalColor("MechanicusPrimaryColor", GetPrimaryColor());
            Shader.SetGlobalFloat("MechanicusPrimaryIntensity", GetPrimaryIntensity());
            Shader.SetGlobalColor("MechanicusSecondaryColor", GetSecondaryColor());

            // A null techpriest list from loaded data is skipped; an empty one does nothing.
            if (techpriestsData != null)
            {
                for (var i = 0; i < techpriestsData.Count; i++)
                {
                    // Entry i gets techpriest info i from the library. With three entries, for
                    // example, indices 0, 1 and 2 are requested in that order.
                    techpriestsData[i].info = AssetLibrary.Get<MechanicusLibrary>().GetTechpriestInfo(i);
                }
            }
        }

        public void UnlockedTroop(TroopBlueprint troop)
        {
            // A duplicate returns here, so the achievement unlocks below run only on the first
            // unlock of a blueprint.
            if (unlockedTroops.Contains(troop))
            {
                return;
            }

            unlockedTroops.Add(troop);

            // Each of these troop types unlocks its own achievement; other types unlock none.
            if (troop.type == EntityDataBase.TYPE.SKITARII_RANGER)
            {
                Platform.Get().UnlockAchievement(AchievementConfig.ACH_BASE_16);
            }

            if (troop.type == EntityDataBase.TYPE.SKITARII_RANGER_MELEE)
            {
                Platform.Get().UnlockAchievement(AchievementConfig.ACH_BASE_15);
            }

            if (troop.type == EntityDataBase.TYPE.SKITARII_VANGUARD)
            {
                Platform.Get().UnlockAchievement(AchievementConfig.ACH_BASE_18);
            }
            
            if (troop.type == EntityDataBase.TYPE.SKITARII_VANGUARD_MELEE)
            {
                Platform.Get().UnlockAchievement(AchievementConfig.ACH_BASE_17);
            }
            
            if (troop.type == EntityDataBase.TYPE.KATAPHRON)
            {
                Platform.Get().UnlockAchievement(AchievementConfig.ACH_BASE_19);
            }

            if (troop.type == EntityDataBase.TYPE.KASTELAN_ROBOT)
            {
                Platform.Get().UnlockAchievement(AchievementConfig.ACH_BASE_20);
            }
        }

        public List<EntityData> GetBestAvailableTroops()
        {
            //Find the highest tier of all troops and their respective max tier
            var allUnlocked = new Dictionary<EntityDataBase.TYPE, TroopBlueprint>();

            foreach (var troop in unlockedTroops)
            {
                // Only a strictly higher tier replaces the stored one, so on a tie the first one
                // seen is kept. For example, tiers 1, 3 and 2 of one type leave tier 3.
                if (allUnlocked.ContainsKey(troop.type))
                {
                    if (troop.tier > allUnlocked[troop.type].tier)
                    {
                        allUnlocked[troop.type] = troop;
                    }
                }
                else
                {
                    allUnlocked.Add(troop.type, troop);
                }
            }

            var result = new List<EntityData>();
            // Each result is a new EntityData built from the blueprint's troop, in dictionary
            // enumeration order.
            foreach (var unlockedType in allUnlocked.Values)
            {
                result.Add(EntityData.Create(unlockedType.troop));
            }

            return result;
        }

        public EntityData GetTroop(EntityDataBase.TYPE type)
        {
            // Rebuilds the whole best-troop list on every call, then returns the first entity
            // whose base type matches, or the default value if none matches.
            return GetBestAvailableTroops().Find(t => t.baseData.GetEntityType() == type);
        }

        public bool IsTroopUnlocked(EntityDataBase.TYPE type)
        {
            // True if any tier of the type is unlocked.
            foreach (var unlockedTroop in unlockedTroops)
            {
                if (unlockedTroop.type == type)
                {
                    return true;
                }
            }

            return false;
        }

        public bool IsTroopUnlocked(TroopBlueprint troop)
        {
            return unlockedTroops.Contains(troop);
        }

        public bool IsTroopTierUnlocked(EntityDataBase.TYPE type, int tier)
        {
            foreach (var unlockedTroop in unlockedTroops)
            {
                // Matches the exact tier only; an unlocked higher tier does not count.
                if (unlockedTroop.type == type &&
                    unlockedTroop.tier == tier)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// False if the troop is already unlocked. A troop with no requireTroop is always
        /// unlockable. Otherwise it is unlockable once requireTroop is unlocked.
        /// </summary>
        public bool IsTroopTierUnlockable(TroopBlueprint troop)
        {
            if (IsTroopUnlocked(troop))
            {
                return false;
            }

            if (troop.requireTroop == null)
            {
                return true;
            }

            return IsTroopUnlocked(troop.requireTroop);
        }

        public Color GetPrimaryColor()
        {
            if (mechanicusPrimaryColor == null)
            {
                // The fallback is written into the field, so a later save keeps the config colour
                // even if the config changes.
                mechanicusPrimaryColor = GameplayConfig.marsPrimaryColor;
            }

            return mechanicusPrimaryColor.Value;
        }

        public float GetPrimaryIntensity()
        {
            if (mechanicusPrimaryIntensity == null)
            {
                mechanicusPrimaryIntensity = GameplayConfig.marsPrimaryIntensity;
            }

            return mechanicusPrimaryIntensity.Value;
        }

        public Color GetSecondaryColor()
        {
            if (mechanicusSecondaryColor == null)
            {
                mechanicusSecondaryColor = GameplayConfig.marsSecondaryColor;
            }

            return mechanicusSecondaryColor.Value;
        }

        public void SetPrimaryColor(Color color)
        {
            mechanicusPrimaryColor = color;
            // Reads back through the getter so the shader receives exactly the stored value.
            Shader.SetGlobalColor("MechanicusPrimaryColor", GetPrimaryColor());
        }

        public void SetPrimaryIntensity(float intensity)
        {
            mechanicusPrimaryIntensity = intensity;
            Shader.SetGlobalFloat("MechanicusPrimaryIntensity", GetPrimaryIntensity());
        }

        public void SetSecondaryColor(Color color)
        {
            mechanicusSecondaryColor = color;
            Shader.SetGlobalColor("MechanicusSecondaryColor", GetSecondaryColor());
        }
    }
}
