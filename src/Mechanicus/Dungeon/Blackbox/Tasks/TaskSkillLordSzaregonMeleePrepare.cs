/*
 * Szaregon's melee preparation, reusing the cone-area multi-projectile preparation unchanged
 * through its constructors.
 */
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillLordSzaregonMeleePrepare : TaskSkillAttackConeAreaTargetMultiProjectilesPrepare
    {
        public TaskSkillLordSzaregonMeleePrepare () {}

        public TaskSkillLordSzaregonMeleePrepare(Entities.INodeSkillable nodeSkillable, Data.Skills.ISkill skill): base(nodeSkillable, skill) {}
    }
}
