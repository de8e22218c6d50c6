using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Level;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Data.Libraries
{
    /// <summary>
    /// The modifiers a dungeon may draw from as its awakening reaches each level.
    /// </summary>
    [CreateAssetMenu(menuName = "Config/DungeonModifiers")]
    public class DungeonModifierConfig : SerializedScriptableObject
    {
        [SerializeField]
        private Dictionary<AWAKE_LEVEL, List<DungeonModifier>> modifiers = new Dictionary<AWAKE_LEVEL, List<DungeonModifier>>();

        /// <summary>
        /// Returns null when nothing is listed for the level.
        /// </summary>
        public DungeonModifier GetRandomModifier(AWAKE_LEVEL level)
        {
            if (!modifiers.TryGetValue(level, out List<DungeonModifier> candidates) || candidates == null || candidates.Count == 0)
                return null;

            return candidates[Random.Range(0, candidates.Count)];
        }
    }
}
