/*
 * Extends the generic killed sequence for a Canoptek Wraith: the base steps are queued first, and
 * then a step stops the node's presence sound event, passing 1f.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronCanoptekWraithKilled : ActionINodeDestroyableKilled
    {
        private NodeNecronCanoptekWraith NodeNecronCanoptekWraith;
	    public  ActionNodeNecronCanoptekWraithKilled(NodeNecronCanoptekWraith nodeDestroyable) : base(nodeDestroyable)
        {
            NodeNecronCanoptekWraith = nodeDestroyable;
        }

        public override void ManageSteps()
        {
            // Called before appending, so the presence-sound stop comes after every base killed
            // step.
            base.ManageSteps();
            AppendStep(new StepFmodEventInstanceStop(NodeNecronCanoptekWraith.sfxPresenceEvent, 1f));
        }
    }
}
