/*
 * Refuses defensive matrix targets that are dead, and targets that some BuffDefensiveMatrix on the
 * caster already names as its Target.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillDefensiveMatrixInfo : SkillInfoDefault
    {
        public SkillDefensiveMatrixInfo () : base ()
        {
        }

        protected override ActionErrorConfig.ERROR CanTarget (INodeSkillable nodeSkillable)
        {
            ActionErrorConfig.ERROR error = base.CanTarget (nodeSkillable);
            if (error != ActionErrorConfig.ERROR.NONE) {
                return error;
            }
            if (SearchAllConstraints.Dead (nodeSkillable)) {
                return ActionErrorConfig.ERROR.CANT_ACTION;
            }
            // The existing matrices are read from the skill's owner, not from the target, and
            // compared by their Target field. If the owner is not buffable, the skill cannot act
            // on any target.
            INodeBuffable nodeBuffable = GetNodeSkillable () as INodeBuffable;
            if (nodeBuffable == null) {
                return ActionErrorConfig.ERROR.CANT_ACTION;
            }
            // Only a matching Target blocks, so the caster can hold matrices on several different
            // units at once.
            foreach (BuffDefensiveMatrix matrix in nodeBuffable.GetBuffs ().Gets<BuffDefensiveMatrix> ()) {
                if (matrix.Target == nodeSkillable) {
                    return ActionErrorConfig.ERROR.ALREADY_BUFF_DEFENSIVE_MATRIX;
                }
            }
            return ActionErrorConfig.ERROR.NONE;
        }
    }
}
