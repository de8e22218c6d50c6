/*
 * Holds the augment install fee and the groups of SLOT values that make up the body, backpack,
 * weapon and tentacle slots; the groups are used as sets for membership tests such as the backpack
 * checks in CustomizationTechpriestModel.
 */
using System.Collections.Generic;
using Mechanicus.ArkMechanicus.Entities;

namespace Mechanicus.Data.Customizations
{
    public static class CustomizationConfig
    {
        public const int AUGMENT_INSTALL_FEE = 90;

        /// <summary>
        /// The sets are static, mutable and shared by every caller.
        /// </summary>
        public static HashSet<SLOT> SLOT_BODY = new HashSet<SLOT>()
        {
            SLOT.HEAD,
            SLOT.TORSO,
            SLOT.ARMS,
            SLOT.LEGS
        };

        public static HashSet<SLOT> SLOT_BACKPACK = new HashSet<SLOT>()
        {
            SLOT.BACKPACK_1,
            SLOT.BACKPACK_2,
            SLOT.BACKPACK_3
        };

        public static HashSet<SLOT> SLOT_WEAPON = new HashSet<SLOT>()
        {
            SLOT.WEAPON_LEFT,
            SLOT.WEAPON_RIGHT
        };

        public static HashSet<SLOT> SLOT_TENTACLE = new HashSet<SLOT>()
        {
            SLOT.TENTACLE_LEFT,
            SLOT.TENTACLE_RIGHT
        };
    }
}
