/*
 * Execute check for a generator explode skill. It only relays base.CanExecute and adds no rule of
 * its own.
 */
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillGeneratorExplodeInfo : SkillInfoDefault
    {
        public SkillGeneratorExplodeInfo () : base ()
        {
        }

        /// <summary>
        /// The ignoreAggroMelee flag is passed on to the base check unchanged, so the base rules
        /// alone decide the result.
        /// </summary>
        public override ActionErrorConfig.ERROR CanExecute (bool ignoreAggroMelee = false)
        {
            ActionErrorConfig.ERROR error = base.CanExecute (ignoreAggroMelee);
            if (error != ActionErrorConfig.ERROR.NONE) {
                return error;
            }
            return ActionErrorConfig.ERROR.NONE;
        }
    }
}
