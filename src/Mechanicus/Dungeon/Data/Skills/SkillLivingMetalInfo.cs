/*
 * Allows a living metal skill only while at least one LivingMetal entry has a height above zero.
 * The base execute checks run first.
 */
using Mechanicus.Dungeon.Config;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillLivingMetalInfo : SkillInfoDefault
    {
        public SkillLivingMetalInfo () : base ()
        {
        }

        public override ActionErrorConfig.ERROR CanExecute (bool ignoreAggroMelee = false)
        {
            ActionErrorConfig.ERROR error = base.CanExecute (ignoreAggroMelee);
            if (error != ActionErrorConfig.ERROR.NONE) {
                return error;
            }
            // Returns at the first positive height. An empty collection, or every height at zero
            // or below, gives NO_LIVING_METAL.
            foreach (LivingMetal livingMetal in LivingMetals.GetAll ()){
                if (livingMetal.data.height > 0) {
                    return ActionErrorConfig.ERROR.NONE;
                }
            }
            return ActionErrorConfig.ERROR.NO_LIVING_METAL;
        }
    }
}
