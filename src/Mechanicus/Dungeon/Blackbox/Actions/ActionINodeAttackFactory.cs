/*
 * Chooses the attack action for a node's skill. If the skill's behaviour task reports its attack
 * as executable, GetAction takes that task's attack action, gives it the node and targets through
 * IActionINodeAttack, and returns it. Otherwise it returns an ActionINodeAttackDefault, which only
 * plays melee animations. The non-generic IActionFactory.GetAction forwards to the same logic.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;
using JetBrains.Annotations;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeAttackFactory : Blackbox.GameEffects.ActionItem<INode>, IActionFactory<ActionINodeAttack>
    {
        private readonly List<TargetDestroyableInfo> targetInfos;
        private readonly List<Vector3?> destinations;
        /// <summary>
        /// Asked for its behaviour task on every GetAction call.
        /// </summary>
        private ISkill skill;

        public ActionINodeAttackFactory(INode node, [NotNull] List<TargetDestroyableInfo> targetInfos, ISkill skill)
     : base(node)
        {
            this.targetInfos = targetInfos;
            this.skill = skill;
        }

        public override void ManageGameEffects()
        {           
        }
        
        public override void ManageSteps()
        {
        }

        
        public ActionINodeAttack GetAction()
        {
            // GetBehaviourTask is called twice, once for this check and once to fetch the attack.
            if (skill.GetBehaviourTask().IsAttackExecutable())
            {
                IActionINodeAttack actionINodeAttack = skill.GetBehaviourTask().GetActionAttack();
                
                actionINodeAttack.SetNode(item);
                actionINodeAttack.SetTargets(targetInfos);

                // The as cast yields null if the returned object is not an ActionINodeAttack.
                return actionINodeAttack as ActionINodeAttack;
            }
            else
            {
                return new ActionINodeAttackDefault(item, targetInfos);
            }

        }

        Action IActionFactory.GetAction()
        {
            return ((IActionFactory<ActionINodeAttack>)this).GetAction();
        }
    }
}
