/*
 * Target check for a gauss blaster overload skill that adds nothing to the base rules. CanTarget
 * returns whatever base.CanTarget returns, whether an error or NONE.
 */
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillGaussBlasterOverloadInfo : SkillInfoDefault
    {
        public SkillGaussBlasterOverloadInfo() : base()
        {
        }

        /// <summary>
        /// Any new target rule belongs after the early return, so that base errors still take
        /// priority.
        /// </summary>
        protected override ActionErrorConfig.ERROR CanTarget(INodeDestroyable nodeDestroyable)
        {
            ActionErrorConfig.ERROR error = base.CanTarget(nodeDestroyable);
            if (error != ActionErrorConfig.ERROR.NONE)
            {
                return error;
            }
            return ActionErrorConfig.ERROR.NONE;
        }
    }
}
