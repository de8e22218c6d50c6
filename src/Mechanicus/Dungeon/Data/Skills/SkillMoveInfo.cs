/*
 * Adds movement checks to a move skill's execute test. After the base rules pass, CheckMove
 * refuses the move when the owner's maximum movement range is zero or when
 * SearchINodeSkillableConstraints.CanMove says the owner cannot move.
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
    public class SkillMoveInfo : SkillInfoDefault
    {
        public SkillMoveInfo () : base ()
        {
        }

        public override ActionErrorConfig.ERROR CanExecute (bool ignoreAggroMelee = false)
        {
            ActionErrorConfig.ERROR error = base.CanExecute (ignoreAggroMelee);
            if (error != ActionErrorConfig.ERROR.NONE) {
                return error;
            }
            error = CheckMove ();
            if (error != ActionErrorConfig.ERROR.NONE) {
                return error;
            }
            return ActionErrorConfig.ERROR.NONE;
        }

        private ActionErrorConfig.ERROR CheckMove ()
        {
            // The attribute value is cast to int, so a range below 1 is cut down to 0 and counts
            // as no movement; for example, 0.8 becomes 0.
            if ((int)GetNodeSkillable ().GetAttributes ().GetValue<AttributeMovementRangeMax> () == 0)
            {
                return ActionErrorConfig.ERROR.CANT_MOVE;
            }
            // Both movement failures return the same CANT_MOVE error.
            if (!SearchINodeSkillableConstraints.CanMove (GetNodeSkillable ()))
            {
                return ActionErrorConfig.ERROR.CANT_MOVE;
            }
            return ActionErrorConfig.ERROR.NONE;
        }
    }
}
