/*
 * The heavy destroyer's gauss cannon attack runs as the base single-target attack. Its hit stage
 * instead only adds an action that unloads the heavy weapon.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillDestroyerHeavyGaussCannonExecute : TaskSkillAttackSingleTargetExecute
    {

        public TaskSkillDestroyerHeavyGaussCannonExecute()
        { }

        public TaskSkillDestroyerHeavyGaussCannonExecute(INodeSkillable nodeSkillable, ISkill skill) : base(
            nodeSkillable, skill)
        { }
        
        /// <summary>
        /// Replaces the base hit stage, and the unload action is the only thing it adds.
        /// </summary>
        protected override IEnumerator Hit()
        {
            // The item must be a NodeNecronDestroyerHeavy, otherwise the cast passes null to the
            // action.
            AddAction(new ActionNodeNecronDestroyerHeavyWeaponUnload(item as NodeNecronDestroyerHeavy));

            yield break;
        }
    }
}
