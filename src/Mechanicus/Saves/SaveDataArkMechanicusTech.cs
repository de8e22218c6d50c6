/*
 * Stores the tech part of a save: unlocked blueprints and ship skills, plus numeric bonuses.
 * SetDefaultValues creates both lists, and they must exist before any query or unlock. Unlocking
 * ignores an item that is already in its list, and a ship skill runs Execute only on its first
 * add. The cognition gauge size is the library's base size plus the saved bonus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Customizations;
using Mechanicus.Data.Libraries;
using UnityEngine;

namespace Mechanicus.Saves
{
    public class SaveDataArkMechanicusTech : SaveData
    {
        [SerializeField]
        private List<Blueprint> unlockedBlueprints;

        [SerializeField]
        private List<ShipSkill> unlockedShipSkills;

        /// <summary>
        /// None of the three bonus fields is set by SetDefaultValues, so each starts at 0 on a new
        /// save.
        /// </summary>
        public int additionalDeploymentPoints;

        public float reduceTroopDeploymentCost;

        public int cognitionBonusPoint;

        [OnSerializing]
        internal void OnSerializingMethod(StreamingContext context) { }

        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context) { }

        public override void SetDefaultValues()
        {
            unlockedBlueprints = new List<Blueprint>();
            unlockedShipSkills = new List<ShipSkill>();
        }

        public override void DataLoaded()
        {

        }

        public bool IsBlueprintUnlocked(Blueprint blueprint)
        {
            return unlockedBlueprints.Contains(blueprint);
        }

        public void UnlockBlueprint(Blueprint blueprint)
        {
            if (IsBlueprintUnlocked(blueprint))
            {
                return;
            }


            unlockedBlueprints.Add(blueprint);
        }

        /// <summary>
        /// Yields lazily from the live list; unlocking or clearing while a caller is still
        /// enumerating makes the List enumerator throw InvalidOperationException.
        /// </summary>
        public IEnumerable<Blueprint> GetUnlockedBlueprints()
        {
            foreach (var blueprint in unlockedBlueprints)
            {
                yield return blueprint;
            }
        }

        public void ClearBlueprints()
        {
            unlockedBlueprints.Clear();
        }

        public void AddShipSkill(ShipSkill shipSkill)
        {
            if (HasUnlockedShipSkill(shipSkill))
            {
                return;
            }


            // Execute runs before the skill is recorded; if Execute throws, the skill is not added
            // and a later call tries again.
            shipSkill.Execute();
            unlockedShipSkills.Add(shipSkill);
        }

        public bool HasUnlockedShipSkill(ShipSkill shipSkill)
        {
            if (unlockedShipSkills.Contains(shipSkill))
            { return true; }

            return false;
        }

        public int GetCognitionGaugeSize()
        {
            // For example, a base size of 5 with 2 bonus points gives 7.
            return AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.baseCognitionGaugeSize + cognitionBonusPoint;
        }
    }
}
