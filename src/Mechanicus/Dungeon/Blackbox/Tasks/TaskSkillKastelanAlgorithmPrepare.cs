/*
 * Uses the single-target attack preparation unchanged for the algorithm skill; both constructors
 * only forward to the base.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillKastelanAlgorithmPrepare : TaskSkillAttackSingleTargetPrepare
    {
        public TaskSkillKastelanAlgorithmPrepare() : base() { }
        public TaskSkillKastelanAlgorithmPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }
    }
}
