using System.Collections.Generic;
using Sirenix.OdinInspector;
using ZenveVik.Utils;

namespace Mechanicus.Dungeon.Data.Level
{
    /// <summary>
    /// The modifiers that can be drawn when the awakening gauge reaches each level.
    /// </summary>
    public class DungeonModifierConfig : SerializedScriptableObject
    {
        public Dictionary<AWAKE_LEVEL, List<DungeonModifier>> modifiers = new Dictionary<AWAKE_LEVEL, List<DungeonModifier>>();

        /// <summary>
        /// Null when the level has no modifier.
        /// </summary>
        public DungeonModifier GetRandomModifier(AWAKE_LEVEL level)
        {
            modifiers.TryGetValue(level, out var levelModifiers);
            return levelModifiers.GetRandom();
        }
    }
}
