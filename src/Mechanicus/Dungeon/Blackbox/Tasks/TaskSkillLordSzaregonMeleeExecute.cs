/*
 * Szaregon's melee attack, built on the cone-area multi-projectile execution.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillLordSzaregonMeleeExecute : TaskSkillAttackConeAreaTargetMultiProjectilesExecute
    {
        public TaskSkillLordSzaregonMeleeExecute () {}

        public TaskSkillLordSzaregonMeleeExecute(Entities.INodeSkillable nodeSkillable, Data.Skills.ISkill skill): base(nodeSkillable, skill) {}

        /// <summary>
        /// Zero means no delay between one projectile and the next.
        /// </summary>
        protected override float WaitBetweenProjectiles()
        {
            return 0;
        }

        /// <summary>
        /// Zero means no projectiles are spent on empty nodes.
        /// </summary>
        protected override int GetMaxProjectilesOnEmptyNodes()
        {
            return 0;
        }
    }
}
