/*
 * Predicts and labels damage against destroyable nodes, and hides exact figures until the target
 * is scanned. IsScanned gates the rest: a Necron that has not been in the main noosphere gets no
 * armor-adjusted prediction, an unknown-damage text and no predicted death. HEALTH damage bypasses
 * both armor and the scan check everywhere. The nullable ValueRangeInt from GetPredictedDamages
 * flows into GetPredictedDamagesText and GetPredictedDeath, where null means unknown.
 */
using ZenveVik.Utils;

using JetBrains.Annotations;

using Mechanicus.Data.Constants;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;


using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public static class INodeDestroyableExtensions
    {
        public static bool IsScanned(this INodeDestroyable nodeDestroyable)
        {
            if(nodeDestroyable == null)
                return false;

            if(nodeDestroyable.IsNecron() && !nodeDestroyable.HasBeenInMainNoosphere)
                return false;

            return true;
        }

        [CanBeNull]
        public static ValueRangeInt GetPredictedDamages(this INodeDestroyable nodeDestroyable, DamageConstant.DAMAGE_TYPE damageType,
            SkillBehaviourTargetInfoValue value)
        {
            if(value == null)
                return null;

            return nodeDestroyable.GetPredictedDamages(damageType, value.GetValue());
        }

        [CanBeNull]
        public static ValueRangeInt GetPredictedDamages(this INodeDestroyable nodeDestroyable, DamageConstant.DAMAGE_TYPE damageType,
            ValueRangeInt value)
        {
            int min = value.Min;
            int max = value.Max;

            // HEALTH damage ignores armor, so it is returned as is, even for unscanned targets.
            if(damageType == DamageConstant.DAMAGE_TYPE.HEALTH)
                return new ValueRangeInt(min, max);

            if(!nodeDestroyable.IsScanned())
                return null;

            // Armor of the matching kind is subtracted from both ends, and the result is clamped
            // between 0 and the original value; other damage types pass through unchanged.
            // Example: 4–7 physical damage against 5 physical armor gives 0–2.
            switch(damageType)
            {
                case DamageConstant.DAMAGE_TYPE.HEALTH_ENERGETIC:
                    min = Mathf.Clamp(min - nodeDestroyable.GetLife().Get(EntityLife.TYPE.ARMOR_ENERGETIC), 0, min);
                    max = Mathf.Clamp(max - nodeDestroyable.GetLife().Get(EntityLife.TYPE.ARMOR_ENERGETIC), 0, max);
                    break;
                case DamageConstant.DAMAGE_TYPE.HEALTH_PHYSICAL:
                    min = Mathf.Clamp(min - nodeDestroyable.GetLife().Get(EntityLife.TYPE.ARMOR_PHYSICAL), 0, min);
                    max = Mathf.Clamp(max - nodeDestroyable.GetLife().Get(EntityLife.TYPE.ARMOR_PHYSICAL), 0, max);
                    break;
            }

            return new ValueRangeInt(min, max);
        }

        public static string GetPredictedDamagesText(this INodeDestroyable nodeDestroyable, ValueRangeInt data)
        {
            if(data == null)
                return I2.Loc.ScriptLocalization.HUD.UnknownDamage;

            return data.GetText();
        }

        /// <summary>
        /// True only for a scanned target whose current health is at most the minimum damage, so
        /// only a guaranteed kill counts: 3–6 damage against 5 health gives false, and 5–6 gives
        /// true.
        /// </summary>
        public static bool GetPredictedDeath(this INodeDestroyable nodeDestroyable, [CanBeNull] ValueRangeInt value)
        {
            if(!nodeDestroyable.IsScanned())
                return false;

            if(value == null)
                return false;

            if(value.Min >= nodeDestroyable.GetLife().Get(EntityLife.TYPE.HEALTH))
                return true;

            return false;
        }
        
        public static string GetDamages(this INodeDestroyable nodeDestroyable, IHitInfo hitInfo, int totalDamage)
        {
            if(hitInfo.GetDamageType() == DamageConstant.DAMAGE_TYPE.HEALTH)
                return I2LocalizationManager.Format(I2.Loc.ScriptLocalization.HUD.DamageDealt, totalDamage);

            // Non-HEALTH damage on an unscanned target hides the dealt total.
            if(!nodeDestroyable.IsScanned())
                return I2.Loc.ScriptLocalization.HUD.UnknownDamage;

            return I2LocalizationManager.Format(I2.Loc.ScriptLocalization.HUD.DamageDealt, totalDamage);
        }

        public static bool CanBePushedBack(this INodeDestroyable nodeDestroyable)
        {
            // Only nodes of size 1 or less that can also move can be pushed back.
            if(nodeDestroyable.GetSize() > 1)
                return false;

            var nodeMovable = nodeDestroyable as INodeMovable;

            if(nodeMovable == null)
                return false;

            return true;
        }
    }
}
