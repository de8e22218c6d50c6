/*
 * Odin scriptable asset wrapping a serialized mission list; GetAllMissions exposes the list
 * itself, and GetFirstMission indexes entry zero, throwing on an empty list.
 */
using System.Collections.Generic;
using Mechanicus.Data.Missions;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Data.Missions
{
    public class MissionConfig : SerializedScriptableObject
    {
        [SerializeField]
        private List<Mission> missions = new List<Mission>();
        
        public IEnumerable<Mission> GetAllMissions() => missions;
        public Mission GetFirstMission() => missions[0];
    }
}
