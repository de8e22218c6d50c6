/*
 * Limits a cleanse skill to units that carry at least one of BuffAcid, BuffBurn or
 * BuffTeslaMovement. CanUse first runs the base checks, then passes each active buffable node of
 * the skill owner's player to CanTarget, and reports the skill usable only if one of them
 * qualifies.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillCleanseInfo : SkillInfoDefault
    {
        public SkillCleanseInfo () : base ()
        {
        }

        public override ActionErrorConfig.ERROR CanUse (bool ignoreAggroMelee = false)
        {
            ActionErrorConfig.ERROR error = base.CanUse (ignoreAggroMelee);
            if (error != ActionErrorConfig.ERROR.NONE) {
                return error;
            }
            // Returns at the first valid target. If there are no candidates, or none qualifies,
            // the result is NO_BUFF_TO_CLEANSE, the same error CanTarget gives a unit without any
            // of the listed buffs.
            foreach (INodeBuffable nodeBuffable in SearchINodeBuffableFactory.GetAllActive(GetNodeSkillable ().GetNodePlayer ())) {
                if (CanTarget (nodeBuffable) == ActionErrorConfig.ERROR.NONE) {
                    return ActionErrorConfig.ERROR.NONE;
                }
            }
            return ActionErrorConfig.ERROR.NO_BUFF_TO_CLEANSE;
        }

        protected override ActionErrorConfig.ERROR CanTarget (INodeBuffable nodeBuffable)
        {
            ActionErrorConfig.ERROR error = base.CanTarget (nodeBuffable);
            if (error != ActionErrorConfig.ERROR.NONE) {
                return error;
            }
            // Any one of the three buffs is enough to make the target valid, so the order of these
            // checks does not change the result.
            if (nodeBuffable.GetBuffs ().Has<BuffAcid> ()) {
                return ActionErrorConfig.ERROR.NONE;
            }
            if (nodeBuffable.GetBuffs ().Has<BuffBurn> ()) {
                return ActionErrorConfig.ERROR.NONE;
            }
            if (nodeBuffable.GetBuffs ().Has<BuffTeslaMovement> ()) {
                return ActionErrorConfig.ERROR.NONE;
            }
            return ActionErrorConfig.ERROR.NO_BUFF_TO_CLEANSE;
        }
    }
}
