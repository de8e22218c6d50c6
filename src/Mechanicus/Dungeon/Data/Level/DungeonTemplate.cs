/*
 * Asset describing a test dungeon: its mission, team, awake level and an optional fixed seed,
 * which DungeonManager uses in place of a random seed when overrideSeed is set.
 */
using Mechanicus.Data.Missions;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Level
{
    [CreateAssetMenu(menuName = "DungeonTemplate")]
    public class DungeonTemplate : SerializedScriptableObject
    {
        public bool overrideSeed;
        [ShowIf("overrideSeed")]
        public int seed;

        [AssetsOnly]
        public Mission mission;

        public int awakeLevel;

        [AssetList(Path = "/Scenes/Dungeon/Exploration/Teams")]
        public TeamTest team;
    }
}
