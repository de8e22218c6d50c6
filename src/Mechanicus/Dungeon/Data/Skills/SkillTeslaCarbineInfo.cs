/*
 * Target check for a tesla carbine skill that passes the base result through unchanged and adds no
 * rule of its own.
 */
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillTeslaCarbineInfo : SkillInfoDefault
    {
        public SkillTeslaCarbineInfo () : base ()
        {
        }

        /// <summary>
        /// A base error is returned first; otherwise the target is accepted with NONE.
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
