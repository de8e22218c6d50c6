/*
 * Ends a node's movement. The shared base applies a walkable effect with false, undoing the true
 * set when the move began, and adds no steps. The factory tests the node's runtime type against
 * the same list of units as the began factory. It returns the matching ended action, or a default
 * that plays the Walk_End animation. Began and ended actions are chosen separately, so a unit
 * given a custom start but no custom end here would get the default end.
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
    /// Subclasses that override ManageSteps keep this walkable effect, because only
    /// ManageGameEffects applies it.
    /// </summary>
    public abstract class ActionINodeSkillableMoveEnded : ActionItem<INodeSkillable>
    {
        protected ActionINodeSkillableMoveEnded(INodeSkillable nodeSkillable) : base(nodeSkillable) { }

        public override void ManageGameEffects()
        {
            // False here pairs with the true that the began action applies around the move itself.
            Apply(new GameEffectINodeWalkable(item, false));  
        }      

        public override void ManageSteps() { }     
    }

    public class ActionINodeSkillableMoveEndedDefault : ActionINodeSkillableMoveEnded
    {
        public ActionINodeSkillableMoveEndedDefault(INodeSkillable nodeSkillable) : base(nodeSkillable) { }

        /// <summary>
        /// The base steps, of which there are none at present, come before the Walk_End trigger.
        /// </summary>
        public override void ManageSteps()
        {
            base.ManageSteps();
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Walk_End, true));
        }


    }

    /// <summary>
    /// It carries only the node. Its empty ManageGameEffects and ManageSteps make it a chooser
    /// rather than an action to run.
    /// </summary>
    public class ActionINodeSkillableMoveEndedFactory : ActionItem<INodeSkillable>, IActionFactory<ActionINodeSkillableMoveEnded>
    {
        public ActionINodeSkillableMoveEndedFactory(INodeSkillable nodeSkillable) : base(nodeSkillable) { }

        public override void ManageGameEffects() { }
        public override void ManageSteps() { }

        /// <summary>
        /// Forwarding keeps the non-generic and typed GetAction results identical.
        /// </summary>
        Action IActionFactory.GetAction()
        {
            return (this as IActionFactory<ActionINodeSkillableMoveEnded>).GetAction();
        }

        ActionINodeSkillableMoveEnded IActionFactory<ActionINodeSkillableMoveEnded>.GetAction()
        {
            // The first matching type test returns, so each node gets one unit action at most. A
            // node of none of these types falls through to the default at the end.
            NodeTechpriest nodeTechpriest = item as NodeTechpriest;
            if (nodeTechpriest != null) return new ActionNodeTechpriestMoveEnded(nodeTechpriest);

            NodeServoskull snodeServoskull = item as NodeServoskull;
            if (snodeServoskull != null) return new ActionNodeServoskullMoveEnded(snodeServoskull);

            NodeKataphron nodeKataphron = item as NodeKataphron;
            if (nodeKataphron != null) return new ActionNodeKataphronMoveEnded(nodeKataphron);

            NodeNecronWarrior ActionNodeNecronWarriorMoveEnded = item as NodeNecronWarrior;
            if (ActionNodeNecronWarriorMoveEnded != null) return new ActionNodeNecronWarriorMoveEnded(ActionNodeNecronWarriorMoveEnded);

            NodeScarabs ActionNodeScarabsMoveEnded = item as NodeScarabs;
            if (ActionNodeScarabsMoveEnded != null) return new ActionNodeScarabsMoveEnded(ActionNodeScarabsMoveEnded);

            NodeNecronImmortalGauss ActionNodeNecronImmortalGaussMoveEnded = item as NodeNecronImmortalGauss;
            if (ActionNodeNecronImmortalGaussMoveEnded != null) return new ActionNodeNecronImmortalGaussMoveEnded(ActionNodeNecronImmortalGaussMoveEnded);

            NodeNecronImmortalTesla ActionNodeNecronImmortalTeslaMoveEnded = item as NodeNecronImmortalTesla;
            if (ActionNodeNecronImmortalTeslaMoveEnded != null) return new ActionNodeNecronImmortalTeslaMoveEnded(ActionNodeNecronImmortalTeslaMoveEnded);

            NodeNecronFlayedOne ActionNodeNecronFlayedOneMoveEnded = item as NodeNecronFlayedOne;
            if (ActionNodeNecronFlayedOneMoveEnded != null) return new ActionNodeNecronFlayedOneMoveEnded(ActionNodeNecronFlayedOneMoveEnded);

            NodeNecronDestroyer ActionNodeNecronDestroyerMoveEnded = item as NodeNecronDestroyer;
            if (ActionNodeNecronDestroyerMoveEnded != null) return new ActionNodeNecronDestroyerMoveEnded(ActionNodeNecronDestroyerMoveEnded);

            NodeNecronDestroyerHeavy ActionNodeNecronDestroyerHeavyMoveEnded = item as NodeNecronDestroyerHeavy;
            if (ActionNodeNecronDestroyerHeavyMoveEnded != null) return new ActionNodeNecronDestroyerHeavyMoveEnded(ActionNodeNecronDestroyerHeavyMoveEnded);

            NodeNecronLordAgrolekh ActionNodeNecronLordAgrolekhMoveEnded = item as NodeNecronLordAgrolekh;
            if (ActionNodeNecronLordAgrolekhMoveEnded != null) return new ActionNodeNecronLordAgrolekhMoveEnded(ActionNodeNecronLordAgrolekhMoveEnded);

            NodeNecronCanoptekAcanthrite ActionNodeNecronCanoptekAcanthriteMoveEnded = item as NodeNecronCanoptekAcanthrite;
            if (ActionNodeNecronCanoptekAcanthriteMoveEnded != null) return new ActionNodeNecronCanoptekAcanthriteMoveEnded(ActionNodeNecronCanoptekAcanthriteMoveEnded);

            NodeNecronCanoptekSpider ActionNodeNecronCanoptekSpiderMoveEnded = item as NodeNecronCanoptekSpider;
            if (ActionNodeNecronCanoptekSpiderMoveEnded != null) return new ActionNodeNecronCanoptekSpyderMoveEnded(ActionNodeNecronCanoptekSpiderMoveEnded);

            NodeNecronCanoptekWraith ActionNodeNecronCanoptekWraithMoveEnded = item as NodeNecronCanoptekWraith;
            if (ActionNodeNecronCanoptekWraithMoveEnded != null) return new ActionNodeNecronCanoptekWraithMoveEnded(ActionNodeNecronCanoptekWraithMoveEnded);

            NodeNecronCtanFireballMoveable ActionNodeNecronCtanFireballMoveableMoveEnded = item as NodeNecronCtanFireballMoveable;
            if (ActionNodeNecronCtanFireballMoveableMoveEnded != null) return new ActionNodeCtanFireballMoveableMoveEnded(ActionNodeNecronCtanFireballMoveableMoveEnded);

            // The default end sets walkable to false and adds the Walk_End trigger.
            return new ActionINodeSkillableMoveEndedDefault(item);
        }
    }
}
