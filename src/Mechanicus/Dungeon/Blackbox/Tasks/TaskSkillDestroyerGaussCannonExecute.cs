/*
 * The destroyer's gauss cannon attack runs as the base single-target attack, except its hit stage
 * only adds an action that unloads the destroyer's weapon.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillDestroyerGaussCannonExecute : TaskSkillAttackSingleTargetExecute
    {
        public TaskSkillDestroyerGaussCannonExecute()
        { }

        public TaskSkillDestroyerGaussCannonExecute(INodeSkillable nodeSkillable, ISkill skill) : base(
            nodeSkillable, skill)
        { }

        /// <summary>
        /// Replaces the base hit stage and yields nothing more.
        /// </summary>
        protected override IEnumerator Hit()
        {
            // The item must be a NodeNecronDestroyer, otherwise the cast passes null to the
            // action.
            AddAction(new ActionNodeNecronDestroyerWeaponUnload(item as NodeNecronDestroyer));

            yield break;
        }
    }
}
