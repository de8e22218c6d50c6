/*
 * Allows the sanctus canister only after the base checks pass and at least one canticle is held in
 * the shared DungeonManager.canticles collection.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillSanctusCanisterInfo : SkillInfoDefault
    {
        public SkillSanctusCanisterInfo()
        {
        }

        public override ActionErrorConfig.ERROR CanExecute(bool ignoreAggroMelee = false)
        {
            ActionErrorConfig.ERROR error = base.CanExecute(ignoreAggroMelee);

            if (error != ActionErrorConfig.ERROR.NONE)
                return error;

            // An empty collection returns NOT_ENOUGHT_CANTICLES. The count is only checked here,
            // not spent.
            if (DungeonManager.canticles.Count < 1)
                return ActionErrorConfig.ERROR.NOT_ENOUGHT_CANTICLES;

            return ActionErrorConfig.ERROR.NONE;
        }
    }
}
