/*
 * Starts Lord Agrolekh's move. It queues the Walk animation and starts the FMOD event instance
 * held on the node as sfxMoveEvent. The matching move-ended action stops that same instance.
 */
using UnityEngine;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Timelines;
using FMODUnity;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronLordAgrolekhMoveBegan : ActionINodeSkillableMoveBegan
    {
        #region VARIABLES

        private NodeNecronLordAgrolekh node;

        #endregion


        #region CONSTRUCTORS

        public ActionNodeNecronLordAgrolekhMoveBegan(NodeNecronLordAgrolekh node) : base(node)
        {
            this.node = node;
        }

        #endregion


        #region ACTIONS

        public override void ManageSteps()
        {
            // base.ManageSteps is not called, so these two steps are the only ones queued.
            this.AppendStep(new StepINodeAnimateStateFactory(this.item, NodeConfig.TRIGGER.Walk, true));
            this.AppendStep(new StepFmodEventInstanceStart(node.sfxMoveEvent));
        }

        #endregion
    }
}
