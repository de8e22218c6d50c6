/*
 * Holds the serialized references that gameplay code reads: gameplay, canticle and other configs,
 * default data for each controllable unit type, new-game starting lists, blueprint and ship skill
 * pools, sector configs and save screenshots. It also provides lookup helpers over these
 * references. Sector lookups search sectorConfigs by tileset and fall back to null or white when
 * nothing matches. Techpriest info is handed out in a cycle by a private cursor;
 * GetNextTechpriestInfo advances the cursor and the preview method only reads it. Blueprint
 * rewards come from the weapon and backpack pools. They are filtered against unlock state and the
 * save's story record, then chosen by how close their quality is to the requested quality.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.AssetLibrary;
using ZenveVik.Utils;
using JetBrains.Annotations;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Config;
using Mechanicus.Data.Canticles;
using Mechanicus.Data.Customizations;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Data.Libraries
{
    [ScriptExecution(-9999)]
    public class MechanicusLibrary : AssetLibrary
    {
        public GameplayConfig gameplayConfig;
        public CanticleConfig canticleConfig;
        public CustomizationTechpriest customizationTechpriest;
        public TechpriestDataBase techpriestDefaultData;
        public NecronsConfig necronsConfig;
        public ServitorDataBase servitorDefaultData;
        public SkitariiRangerDataBase skitariiRangerDefaultData;
        public SkitariiRangerMeleeDataBase skitariiRangerMeleeDefaultData;
        public SkitariiVanguardDataBase skitariiVanguardDefaultData;
        public SkitariiVanguardMeleeDataBase skitariiVanguardMeleeDefaultData;
        public KataphronDataBase kataphronDefaultData;
        public KastelanRobotDataBase kastelanDefaultData;
        public Material techpriestDefaultClothMaterial;
        public SkillTree skillTreeConfig;
        public TechpriestXP techpriestXpConfig;
        
        /// <summary>
        /// AssetsOnly is an Odin Inspector attribute that restricts these inspector slots to
        /// project assets, so scene objects cannot be assigned.
        /// </summary>
        [AssetsOnly]
        public List<Blueprint>                    newGameBlueprints;
        [AssetsOnly]
        public List<Blueprint>                    newGameBlueprintsTEST;
        [AssetsOnly]
        public List<TechpriestDataBase>           newGameTechpriests;
        [AssetsOnly]
        public List<TechpriestDataBase>           newGameTechpriestsTEST;
        [AssetsOnly]
        public List<ShipSkill>                    newGameShipSkill;
        [AssetsOnly]
        public List<ShipSkill>                    newGameShipSkillTEST;
        [AssetsOnly]
        public List<TroopBlueprint>               newGameTroopBlueprint;
        [AssetsOnly]
        public List<TroopBlueprint>               newGameTroopBlueprintTEST;

        /// <summary>
        /// This list is private but serialized, so callers reach entries only through the index and
        /// cycling methods below.
        /// </summary>
        [AssetsOnly][SerializeField]
        private List<TechpriestInfo> techpriestInfos;
        /// <summary>
        /// Entries are matched by tileset in the sector lookups; if several entries share a
        /// tileset, List.Find returns the first one in list order.
        /// </summary>
        [AssetsOnly][SerializeField]
        private List<SectorConfig> sectorConfigs; // Pool of available sector visuals
        [AssetsOnly]
        public SectorConfig agrolekhSector;
        [AssetsOnly]
        public SectorConfig ekropisSector;
        
        /// <summary>
        /// weaponBlueprints and backpackBlueprints are the two pools that GetAvailableBlueprints
        /// yields from when building reward candidates.
        /// </summary>
        [AssetsOnly]
        public List<Blueprint> weaponBlueprints;
        [AssetsOnly]
        public Blueprint arcScourgeBlueprint;
        [AssetsOnly]
        public List<Blueprint> backpackBlueprints;
        
        [AssetsOnly]
        public List<ShipSkill> randomShipSkills;
        [AssetsOnly]
        public List<ShipSkillAddTechpriest> techpriestShipSkills;
        
        [AssetsOnly]
        public List<TroopBlueprint> randomTroopBlueprints;
        /// <summary>
        /// GetTroopBlueprint searches this list to map a troop's data back to the blueprint that
        /// references it.
        /// </summary>
        [AssetsOnly]
        public List<TroopBlueprint> allTroopBlueprints;

        public Sprite saveHubScreenshot;
        public Sprite saveExplorationScreenshot;
        public Sprite saveEkropisScreenshot;
        public Sprite saveAgrolekhScreenshot;
        public Sprite saveUbjaoScreenshot;
        public Sprite saveNeftuskScreenshot;
        public Sprite saveMhelobScreenshot;
        public Sprite saveSzaregonScreenshot;
        

        /// <summary>
        /// This is the cursor for GetNextTechpriestInfo. It is private and has no SerializeField,
        /// so Unity does not save it with the asset and it begins at 0 on each load.
        /// </summary>
        private int currentInfoIndex;
        
        public Sprite GetSectorSprite(Room.TILESET sector)
        {
            // The predicate search returns the first config whose sector matches, or null; a null
            // result becomes a null sprite.
            var sectorConfig = sectorConfigs.Find(sc => sc.sector == sector);
            if (sectorConfig != null)
                return sectorConfig.sectorBanner;
                    
            return null;
        }

        public Color GetSectorColor(Room.TILESET sector)
        {
            var sectorConfig = sectorConfigs.Find(sc => sc.sector == sector);
            if (sectorConfig != null)
                return sectorConfig.sectorColor;
                    
            // White is the fallback tint when no config matches the tileset, so callers always get
            // a usable colour.
            return Color.white;
        }

        public SectorConfig GetSectorConfig(Room.TILESET sector)
        {
            return sectorConfigs.Find(sc => sc.sector == sector);
        }
        
        public List<SectorConfig> GetAllSectorConfigs()
        {
            // Returns the backing list itself, not a copy, so any change a caller makes alters the
            // library's pool.
            return this.sectorConfigs;
        }

        /// <summary>
        /// Never returns null - will loop back to 0 if index exceeds list
        /// </summary>
        [NotNull]
        public TechpriestInfo GetTechpriestInfo(int index)
        {
            // A negative index is clamped to the first entry rather than wrapping from the end.
            if (index < 0) index = 0;
            
            // Loop index if it exceeds list size
            while (index > techpriestInfos.Count - 1)
            {
                // Repeated subtraction wraps indices past the end. For example, with 5 infos,
                // index 12 becomes 7 and then 2, giving techpriestInfos[2].
                index -= techpriestInfos.Count;
            }
            
            return techpriestInfos[index];
        }

        /// <summary>
        /// Never returns null - will loop through the list
        /// </summary>
        [NotNull]
        public TechpriestInfo GetNextTechpriestInfo()
        {
            // The reset happens before the read, so after the last entry the next call returns
            // entry 0. With 3 infos, successive calls return 0, 1, 2, 0, 1.
            if (currentInfoIndex >= techpriestInfos.Count)
            {
                currentInfoIndex = 0;
            }
            
            var info = techpriestInfos[currentInfoIndex];
            // Advancing after the read leaves currentInfoIndex pointing at the entry the next call
            // will return, which the preview method relies on.
            currentInfoIndex++;
            return info;
        }

        /// <summary>
        /// Never returns null - loops through the list without iterating
        /// </summary>
        [NotNull]
        public TechpriestInfo GetNextTechpriestInfoPreview()
        {
            if (currentInfoIndex >= techpriestInfos.Count)
            {
                // Mirrors the wrap in GetNextTechpriestInfo without resetting the cursor, so the
                // preview and the following GetNextTechpriestInfo call return the same entry.
                return techpriestInfos[0];
            }
            
            var info = techpriestInfos[currentInfoIndex];
            return info;
        }

        /// <summary>
        /// May return negative if info not found
        /// </summary>
        public int GetIndexTechpriestInfo(TechpriestInfo info)
        {
            // List.IndexOf compares by equality and returns -1 when the entry is absent; for
            // duplicates it returns the first position.
            return techpriestInfos.IndexOf(info);
        }

        /// <summary>
        /// Defaults to techpriest if entity not found
        /// </summary>
        public EntityControllableDataBase GetDefaultDataBase(EntityDataBase.TYPE entity)
        {
            switch (entity)
            {
                case EntityDataBase.TYPE.TECHPRIEST:
                    return techpriestDefaultData;
                case EntityDataBase.TYPE.SERVITOR:
                    return servitorDefaultData;
                case EntityDataBase.TYPE.SKITARII_RANGER:
                    return skitariiRangerDefaultData;
                case EntityDataBase.TYPE.SKITARII_RANGER_MELEE:
                    return skitariiRangerMeleeDefaultData;
                case EntityDataBase.TYPE.SKITARII_VANGUARD:
                    return skitariiVanguardDefaultData;
                case EntityDataBase.TYPE.SKITARII_VANGUARD_MELEE:
                    return skitariiVanguardMeleeDefaultData;
                case EntityDataBase.TYPE.KATAPHRON:
                    return kataphronDefaultData;
                case EntityDataBase.TYPE.KASTELAN_ROBOT:
                    return kastelanDefaultData;
                default:
                    return techpriestDefaultData;
            }
        }
        
        /// <summary>
        /// May return null if no unlocked blueprints available (all unlocked)
        /// </summary>
        public Blueprint GetRandomBlueprint(float quality, bool isWeapon, bool isBackpack, List<Blueprint> excluded = null)
        {   
            // Candidates are split into three bands around the requested quality: below quality
            // minus interval, inside the band with both ends inclusive, and above quality plus
            // interval.
            var lowerBlueprints = new List<Blueprint>();
            var centerBlueprints = new List<Blueprint>();
            var upperBlueprints = new List<Blueprint>();
            
            // The band half-width is read from the gameplayConfig of the library returned by
            // AssetLibrary.Get, not from this instance's field.
            var interval = AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.rewardRandomInterval;
            foreach (var blueprint in GetAvailableBlueprints(isWeapon, isBackpack))
            {
                // A blueprint is dropped if it is excluded or already unlocked, if the save's
                // story record says it was already picked, or if its required blueprint is locked
                // or already picked.
                if (excluded != null)
                {
                    if (excluded.Contains(blueprint)) continue;
                }
                if (blueprint.IsUnlocked()) continue;
                if (blueprint.requireBlueprint != null)
                {
                    if (!blueprint.requireBlueprint.IsUnlocked()) continue;
                    if (SaveManager.Get().dataArk.story.BlueprintAlreadyPicked(blueprint.requireBlueprint)) continue;
                }
                
                if (SaveManager.Get().dataArk.story.BlueprintAlreadyPicked(blueprint)) continue;
                
                // For example, with quality 5 and interval 1, a blueprint of quality 3.5 goes to
                // lower, 4 and 6 go to center, and 6.5 goes to upper.
                if (blueprint.quality < quality - interval)
                {
                    lowerBlueprints.Add(blueprint);
                }

                if (blueprint.quality >= quality - interval && blueprint.quality <= quality + interval)
                {
                    centerBlueprints.Add(blueprint);
                }
                
                if (blueprint.quality > quality + interval)
                {
                    upperBlueprints.Add(blueprint);
                }
            }

            // Preference order is a shuffled pick from the band, else the highest-quality
            // blueprint below it, else the lowest-quality blueprint above it. This keeps the
            // result as close as possible to the requested quality when the band is empty.
            if (centerBlueprints.Count > 0)
            {
                centerBlueprints.Shuffle();
                return centerBlueprints.First();
            }
            
            if (lowerBlueprints.Count > 0)
            {
                return lowerBlueprints.OrderByDescending(blueprint => blueprint.quality).First();
            }

            if (upperBlueprints.Count > 0)
            {
                return upperBlueprints.OrderBy(blueprint => blueprint.quality).First();
            }

            // Reached only when every candidate was filtered out or both pools are empty.
            return null;
        }

        /// <summary>
        /// This is a lazy iterator. With neither flag it yields weapons then backpacks and stops.
        /// With both flags the two later blocks yield the same sequence. With one flag it yields
        /// only that pool. Pools are read through AssetLibrary.Get rather than this instance.
        /// </summary>
        private IEnumerable<Blueprint> GetAvailableBlueprints(bool isWeapon,  bool isBackpack)
        {
            if (!isWeapon && !isBackpack)
            {
                foreach (var blueprint in AssetLibrary.Get<MechanicusLibrary>().weaponBlueprints)
                {
                    yield return blueprint;
                }
                foreach (var blueprint in AssetLibrary.Get<MechanicusLibrary>().backpackBlueprints)
                {
                    yield return blueprint;
                }

                yield break;
            }
            if (isWeapon)
            {
                foreach (var blueprint in AssetLibrary.Get<MechanicusLibrary>().weaponBlueprints)
                {
                    yield return blueprint;
                }
            }

            if (isBackpack)
            {
                foreach (var blueprint in AssetLibrary.Get<MechanicusLibrary>().backpackBlueprints)
                {
                    yield return blueprint;
                }
            }
        }
        
        /// <summary>
        /// May return null if data not found in troopBlueprints list
        /// </summary>
        [CanBeNull]
        public TroopBlueprint GetTroopBlueprint(EntityControllableDataBase data)
        {
            // Linear scan comparing with ==; the first blueprint whose troop matches is returned.
            foreach (var blueprint in allTroopBlueprints)
            {
                if (blueprint.troop == data) return blueprint;
            }

            return null;
        }
    }
}
