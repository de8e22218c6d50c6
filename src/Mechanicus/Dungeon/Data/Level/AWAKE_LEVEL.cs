/*
 * Awake levels 0 to 7, each assigned explicitly so that its integer equals its number.
 */
using Mechanicus.Dungeon.Config;

namespace Mechanicus.Dungeon.Data.Level
{
    public enum AWAKE_LEVEL
    {
        LEVEL_0 = 0,
        LEVEL_1 = 1,
        LEVEL_2 = 2,
        LEVEL_3 = 3,
        LEVEL_4 = 4,
        LEVEL_5 = 5,
        LEVEL_6 = 6,
        LEVEL_7 = 7
    }
}
