/*
 * Weapon categories numbered 0 to 2, with NONE explicitly set to -1, outside that range.
 */
namespace Mechanicus.Data.Customizations
{
    public enum WEAPON_TYPE { LIGHT_WEAPON, HEAVY_WEAPON, MELEE, NONE = -1 }
}
