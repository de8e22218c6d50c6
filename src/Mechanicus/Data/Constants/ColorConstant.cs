/*
 * Shared colors, such as the health and armor colors that DamageConstant.GetColor returns, kept as
 * static fields.
 */
using UnityEngine;

namespace Mechanicus.Data.Constants
{
    /// <summary>
    /// The fields are static but not readonly, so assigning one changes the color for every reader
    /// from then on.
    /// </summary>
    public static class ColorConstant
    {
        /// <summary>
        /// Three-argument Color constructors leave alpha at 1; only entries given a fourth argument
        /// below 1, such as the world, grid, shield and message colors, are translucent.
        /// </summary>
        public static Color health = new Color(0.89f, 0.07f, 0);
        public static Color healthDark = new Color(0.28f, 0.02f, 0);
        public static Color armorPhysical = new Color(0.82f, 0.80f, 0);
        public static Color armorMeleeDark = new Color(0.36f, 0.35f, 0);
        public static Color armorEnergetic = new Color(0.05f, 0.33f, 0.52f);
        public static Color armorEnergeticText = new Color(0.3f, 0.886f, 1);
        public static Color armorRangeMax = new Color(0.0f, 0.1f, 0.18f);
        public static Color disableSkill = new Color(0.65f, 0.65f, 0.65f);
        public static Color defaultWorldColor = new Color(0.29f, 0.91f, 0.8f);
        public static Color defaultSpawnColor = new Color(0.47843137f, 0.7490196f, 0.4509804f);
        public static Color cognitionWorldColor = new Color(1f, 0.58f, 0.07f, 0.1f);
        public static Color cognitionUIColor = new Color(1f, 0.6117647f, 0.19215687f, 1f);
        public static Color cognitionNoCost = new Color(0.023f, 0.29f, 0.655f, 1);
        public static Color cognitionCost = new Color(1f, 1f, 0.7372549f);
        public static Color freeActionUse = new Color(0.25f, 0.85f, 0.14f);
        public static Color supportColor = new Color(1f, 0.93f, 0.035f, 0.18f);
        public static Color attackColor = new Color(0.51f, 0f, 0f, 0.9f);
        /// <summary>
        /// Same RGB as attackColor, with a lower alpha.
        /// </summary>
        public static Color gridNodeEnemyColor = new Color(0.51f, 0f, 0f, 0.4f);
        /// <summary>
        /// Shares its RGB with cognitionNoCost and shieldColor and differs from them only in alpha.
        /// </summary>
        public static Color gridNodeAllyColor = new Color(0.023f, 0.29f, 0.655f, 0.4f);
        public static Color shieldColor = new Color(0.023f, 0.29f, 0.655f, 0.25f);
        public static Color msgActionStandard = Color.grey;
        /// <summary>
        /// Nearly transparent white, with an alpha of about 0.06.
        /// </summary>
        public static Color msgActionForbidden = new Color(1f, 1f, 1f, 0.0627451f);
        public static Color necron = new Color(0.0f, 1f, 0.0f);
        public static Color data = new Color(0f, 0.65882355f, 0.6117647f, 1f);
        public static Color upData = new Color(0.1f, 0.83f, 0.1f);
    }
}
