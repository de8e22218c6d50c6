/*
 * Makes a phase shift skill always executable: CanExecute returns NONE without calling the base
 * checks, so none of the inherited execute rules apply.
 */
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillPhaseShiftInfo : SkillInfoDefault
    {
        public SkillPhaseShiftInfo () : base ()
        {
        }

        /// <summary>
        /// The ignoreAggroMelee argument has no effect here.
        /// </summary>
        public override ActionErrorConfig.ERROR CanExecute (bool ignoreAggroMelee = false)
        {
            return ActionErrorConfig.ERROR.NONE;
        }
    }
}
