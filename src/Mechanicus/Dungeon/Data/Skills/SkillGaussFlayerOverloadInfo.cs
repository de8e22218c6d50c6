/*
 * Target check for a gauss flayer overload skill that passes the base result through unchanged,
 * either an error or NONE.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillGaussFlayerOverloadInfo : SkillInfoDefault
    {
        public SkillGaussFlayerOverloadInfo () : base ()
        {
        }

        /// <summary>
        /// A base error is returned as it is; otherwise the target is accepted.
        /// </summary>
        protected override ActionErrorConfig.ERROR CanTarget (INodeDestroyable nodeDestroyable)
        {
            ActionErrorConfig.ERROR error = base.CanTarget (nodeDestroyable);
            if (error != ActionErrorConfig.ERROR.NONE) {
                return error;
            }
            return ActionErrorConfig.ERROR.NONE;
        }
    }
}
