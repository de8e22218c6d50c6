using System.Collections.Generic;
using System.Linq;
using Sirenix.OdinInspector;
using UnityEngine;
using ZenveVik.Utils;

namespace Mechanicus.Dungeon.Data.Level
{
    /// <summary>
    /// A battle room: its scene (named as this asset), where it is used, and the layout variants
    /// its scene holds. Loaded from Resources/Rooms by the DungeonLibrary.
    /// </summary>
    public class RoomData : SerializedScriptableObject
    {
        public Room.TILESET tileset;
        public Room.TYPE type;

        public List<RoomTemplateData> templates = new List<RoomTemplateData>();

        public string GetSceneName()
        {
            return name;
        }

        /// <summary>
        /// Templates kept for testing are never picked; an awakening constraint opens a template
        /// once the overall awakening has reached its value.
        /// </summary>
        public IEnumerable<RoomTemplateData> GetAvailableTemplates(int overallAwakening)
        {
            return templates.Where(t => !t.onlyForTesting && (!t.awakeningConstraint || overallAwakening >= t.awakeningConstraintValue));
        }

        public RoomTemplateData GetRandomAvailableTemplate(int overallAwakening)
        {
            return GetAvailableTemplates(overallAwakening).ToList().GetRandom();
        }
    }
}
