/*
 * Prepare stage of the destroyer's gauss cannon. It adds nothing to the base single-target attack
 * prepare task and only passes the unit and skill through.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillDestroyerGaussCannonPrepare : TaskSkillAttackSingleTargetPrepare
    {

        public TaskSkillDestroyerGaussCannonPrepare()
        { }

        public TaskSkillDestroyerGaussCannonPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(
            nodeSkillable, skill)
        { }
    }
}
