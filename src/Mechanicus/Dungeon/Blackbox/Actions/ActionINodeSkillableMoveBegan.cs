/*
 * Starts a node's movement. The shared base applies a walkable effect with true and adds no steps,
 * and each subclass adds the start-of-walk presentation. The factory checks the node's runtime
 * type and returns the matching unit-specific began action. If nothing matches, it returns a
 * default that plays the Walk animation. Callers go through IActionFactory, so a new unit with a
 * custom start needs a type test here before the final return.
 */
using System;

using UnityEngine;

using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions {
    /// <summary>
    /// This is the base for every began action. Subclasses that override ManageSteps still inherit
    /// the walkable effect, because only ManageGameEffects applies it.
    /// </summary>
    public abstract class ActionINodeSkillableMoveBegan : ActionItem<INodeSkillable>
    {
        protected ActionINodeSkillableMoveBegan(INodeSkillable nodeSkillable) : base(nodeSkillable) { }

        public override void ManageGameEffects()
        {
            // True is passed here and the matching ended action passes false, so the two effects
            // bracket a move.
            Apply(new GameEffectINodeWalkable(item, true));
            
        }      

        public override void ManageSteps() { }    
    }

    public class ActionINodeSkillableMoveBeganDefault : ActionINodeSkillableMoveBegan
    {
        public ActionINodeSkillableMoveBeganDefault(INodeSkillable nodeSkillable) : base(nodeSkillable) { }

        /// <summary>
        /// Calling base first keeps any base steps ahead of the Walk trigger.
        /// </summary>
        public override void ManageSteps()
        {
            base.ManageSteps();
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Walk, true));
        }


    }

    /// <summary>
    /// Its own ManageGameEffects and ManageSteps are empty. It exists only to produce the concrete
    /// began action.
    /// </summary>
    public class ActionINodeSkillableMoveBeganFactory : ActionItem<INodeSkillable>, IActionFactory<ActionINodeSkillableMoveBegan>
    {
        public ActionINodeSkillableMoveBeganFactory(INodeSkillable nodeSkillable) : base(nodeSkillable) { }

        public override void ManageGameEffects() { }
        public override void ManageSteps() { }

        /// <summary>
        /// The non-generic GetAction forwards to the typed one, so both interface paths return the
        /// same choice.
        /// </summary>
        Action IActionFactory.GetAction()
        {
            return (this as IActionFactory<ActionINodeSkillableMoveBegan>).GetAction();
        }

        ActionINodeSkillableMoveBegan IActionFactory<ActionINodeSkillableMoveBegan>.GetAction()
        {
            // Type tests run from top to bottom and the first match returns. For example, a
            // NodeKataphron that is neither a NodeTechpriest nor a NodeServoskull skips the first
            // two tests and gets ActionNodeKataphronMoveBegan.
            NodeTechpriest nodeTechpriest = item as NodeTechpriest;
            if (nodeTechpriest != null) return new ActionNodeTechpriestMoveBegan(nodeTechpriest);

            NodeServoskull snodeServoskull = item as NodeServoskull;
            if (snodeServoskull != null) return new ActionNodeServoskullMoveBegan(snodeServoskull);

            NodeKataphron nodeKataphron = item as NodeKataphron;
            if (nodeKataphron != null) return new ActionNodeKataphronMoveBegan(nodeKataphron);

            NodeNecronWarrior ActionNodeNecronWarriorMoveBegan = item as NodeNecronWarrior;
            if (ActionNodeNecronWarriorMoveBegan != null) return new ActionNodeNecronWarriorMoveBegan(ActionNodeNecronWarriorMoveBegan);

            NodeScarabs ActionNodeScarabsMoveBegan = item as NodeScarabs;
            if (ActionNodeScarabsMoveBegan != null) return new ActionNodeScarabsMoveBegan(ActionNodeScarabsMoveBegan);

            NodeNecronImmortalGauss ActionNodeNecronImmortalGaussMoveBegan = item as NodeNecronImmortalGauss;
            if (ActionNodeNecronImmortalGaussMoveBegan != null) return new ActionNodeNecronImmortalGaussMoveBegan(ActionNodeNecronImmortalGaussMoveBegan);

            NodeNecronImmortalTesla ActionNodeNecronImmortalTeslaMoveBegan = item as NodeNecronImmortalTesla;
            if (ActionNodeNecronImmortalTeslaMoveBegan != null) return new ActionNodeNecronImmortalTeslaMoveBegan(ActionNodeNecronImmortalTeslaMoveBegan);

            NodeNecronFlayedOne ActionNodeNecronFlayedOneMoveBegan = item as NodeNecronFlayedOne;
            if (ActionNodeNecronFlayedOneMoveBegan != null) return new ActionNodeNecronFlayedOneMoveBegan(ActionNodeNecronFlayedOneMoveBegan);

            NodeNecronDestroyer ActionNodeNecronDestroyerMoveBegan = item as NodeNecronDestroyer;
            if (ActionNodeNecronDestroyerMoveBegan != null) return new ActionNodeNecronDestroyerMoveBegan(ActionNodeNecronDestroyerMoveBegan);

            NodeNecronDestroyerHeavy ActionNodeNecronDestroyerHeavyMoveBegan = item as NodeNecronDestroyerHeavy;
            if (ActionNodeNecronDestroyerHeavyMoveBegan != null) return new ActionNodeNecronDestroyerHeavyMoveBegan(ActionNodeNecronDestroyerHeavyMoveBegan);

            NodeNecronLordAgrolekh ActionNodeNecronLordAgrolekhMoveBegan = item as NodeNecronLordAgrolekh;
            if (ActionNodeNecronLordAgrolekhMoveBegan != null) return new ActionNodeNecronLordAgrolekhMoveBegan(ActionNodeNecronLordAgrolekhMoveBegan);

            NodeNecronCanoptekAcanthrite ActionNodeNecronCanoptekAcanthriteMoveBegan = item as NodeNecronCanoptekAcanthrite;
            if (ActionNodeNecronCanoptekAcanthriteMoveBegan != null) return new ActionNodeNecronCanoptekAcanthriteMoveBegan(ActionNodeNecronCanoptekAcanthriteMoveBegan);

            NodeNecronCanoptekSpider ActionNodeNecronCanoptekSpiderMoveBegan = item as NodeNecronCanoptekSpider;
            if (ActionNodeNecronCanoptekSpiderMoveBegan != null) return new ActionNodeNecronCanoptekSpyderMoveBegan(ActionNodeNecronCanoptekSpiderMoveBegan);

            NodeNecronCanoptekWraith ActionNodeNecronCanoptekWraithMoveBegan = item as NodeNecronCanoptekWraith;
            if (ActionNodeNecronCanoptekWraithMoveBegan != null) return new ActionNodeNecronCanoptekWraithMoveBegan(ActionNodeNecronCanoptekWraithMoveBegan);

            NodeNecronCtanFireballMoveable ActionNodeNecronCtanFireballMoveableMoveBegan = item as NodeNecronCtanFireballMoveable;
            if (ActionNodeNecronCtanFireballMoveableMoveBegan != null) return new ActionNodeCtanFireballMoveableMoveBegan(ActionNodeNecronCtanFireballMoveableMoveBegan);

            // This is reached only when no test matches. It gives the generic Walk animation on
            // top of the base walkable effect.
            return new ActionINodeSkillableMoveBeganDefault(item);
        }
    }
}
