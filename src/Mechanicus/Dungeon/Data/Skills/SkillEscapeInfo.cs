/*
 * Blocks an escape skill while its owner's health percentage is above maxPercent. The base execute
 * checks run first.
 */
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillEscapeInfo : SkillInfoDefault
    {
        /// <summary>
        /// Compared with the owner's HEALTH percentage. With the default of 0, any owner whose
        /// percentage is above zero is refused.
        /// </summary>
        public int maxPercent = 0;

        public SkillEscapeInfo () : base ()
        {
        }

        public override ActionErrorConfig.ERROR CanExecute (bool ignoreAggroMelee = false)
        {
            ActionErrorConfig.ERROR error = base.CanExecute (ignoreAggroMelee);
            if (error != ActionErrorConfig.ERROR.NONE) {
                return error;
            }
            INodeDestroyable nodeDestroyable = GetNodeSkillable () as INodeDestroyable;
            // An owner that is not destroyable skips the life check and passes.
            if (nodeDestroyable != null && nodeDestroyable.GetLife ().GetPercent (EntityLife.TYPE.HEALTH) > maxPercent) {
                return ActionErrorConfig.ERROR.LIFE_TOO_HIGH;
            }
            return ActionErrorConfig.ERROR.NONE;
        }
    }
}
