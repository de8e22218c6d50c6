/*
 * Execute stage of the gauss blaster bayonet attack. It keeps all behaviour of the base
 * single-target attack execute task and only passes the unit and skill through.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillGaussBlasterBayonetExecute : TaskSkillAttackSingleTargetExecute
    {
        public TaskSkillGaussBlasterBayonetExecute()
        { }
        
        public TaskSkillGaussBlasterBayonetExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        { }
    }
}
