/*
 * Plain serialized settings for one room layout: its TEMPLATE id, optional awakening and army
 * capacity limits, an optional base camera rotation value and the battle objectives, with lookups
 * over that list.
 */
using System;
using System.Collections.Generic;
using Mechanicus.Data.Missions;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Level
{
    public class RoomTemplateData
    {
        public enum TEMPLATE
        {
            TEMPLATE_1,
            TEMPLATE_2,
            TEMPLATE_3,
            TEMPLATE_4,
            TEMPLATE_5,
            TEMPLATE_6,
            TEMPLATE_7,
            TEMPLATE_8,
            TEMPLATE_9,
            TEMPLATE_10,
        }

        [DisableInPlayMode]
        public TEMPLATE template;

        /// <summary>
        /// Each value field shows in the inspector only while its flag is set;
        /// awakeningConstraintValue is limited there to 0 through 100.
        /// </summary>
        public bool awakeningConstraint;

        [Range(0, 100)]
        [ShowIf("awakeningConstraint", true)]
        public int awakeningConstraintValue;

        public bool armyCapacityConstraint;

        [ShowIf("armyCapacityConstraint", true)]
        public int armyCapacityConstraintValue;

        /// <summary>
        /// Nullable, so null stands for no value set.
        /// </summary>
        public float? baseYCameraRotation; 
        
        public List<ObjectiveBattle> objectives;

        public bool onlyForTesting;

        /// <summary>
        /// Linear search by Guid that returns the first match or null; unlike GetLastObjective, it
        /// doesn't check objectives for null.
        /// </summary>
        public ObjectiveBattle GetObjective(Guid guid)
        {
            foreach (var objective in objectives)
            {
                if (objective.GetGuid() == guid)
                {
                    return objective;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the last entry of objectives, for example index 2 of three, or null when the
        /// list is null or empty.
        /// </summary>
        public ObjectiveBattle GetLastObjective()
        {
            if (objectives != null && objectives.Count > 0)
            {
                return objectives[objectives.Count - 1];
            }

            return null;
        }
    }
}
