/*
 * Holds an editor-filled table of XP amounts and returns the entry for the level after the given
 * one, clamping out-of-range levels to the table's first or last entry.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Mechanicus.Data.Customizations {
    [CreateAssetMenu(menuName = "TechpriestXP")]
    public class TechpriestXP : ScriptableObject {
        [SerializeField]
        List<int> values = new List<int>(50);
        public int GetXPForNextLevel(int level) {
            if (level < 0)
                return values[0];
            if (level + 1 >= values.Count)
                return values[values.Count - 1];
            return values[level + 1];
        }
    }
}
