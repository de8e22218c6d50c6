/*
 * Extends the base killed action for a generator: the base steps are queued first, then the
 * generator's destroy step, and then its HUD selection is cleared.
 */
using DG.Tweening;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeGeneratorKilled : ActionINodeDestroyableKilled
    {
        private NodeGenerator nodeGenerator;

        public ActionNodeGeneratorKilled(NodeGenerator nodeDestroyable) : base(nodeDestroyable)
        {
            nodeGenerator = nodeDestroyable;
        }

        public override void ManageSteps()
        {
            base.ManageSteps();
            AppendStep(new StepNodeGeneratorDestroy(nodeGenerator));
            AppendStep(new StepHUDINodeUnSelect(item));
        }

        /// <summary>
        /// Returns false to the base class's walkable choice for generators.
        /// </summary>
        protected override bool SetWalkable()
        {
            return false;
        }
    }
}
