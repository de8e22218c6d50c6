/*
 * Ends Lord Agrolekh's move. It queues the Walk_End animation and stops the sfxMoveEvent instance
 * that the move-began action started on the same node.
 */
using UnityEngine;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Timelines;
using FMODUnity;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronLordAgrolekhMoveEnded : ActionINodeSkillableMoveEnded
    {
        #region VARIABLES

        private NodeNecronLordAgrolekh node;

        #endregion


        #region CONSTRUCTORS

        public ActionNodeNecronLordAgrolekhMoveEnded(NodeNecronLordAgrolekh node) : base(node)
        {
            this.node = node;
        }

        #endregion


        #region ACTIONS

        public override void ManageSteps()
        {
            // Unlike the Immortal move actions, this does not queue the base steps; only these two
            // are added.
            this.AppendStep(new StepINodeAnimateStateFactory(this.item, NodeConfig.TRIGGER.Walk_End, true));
            this.AppendStep(new StepFmodEventInstanceStop(node.sfxMoveEvent));
        }

        #endregion
    }
}
