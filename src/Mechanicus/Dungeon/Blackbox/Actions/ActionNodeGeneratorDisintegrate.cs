/*
 * Presents a generator's disintegration by appending its destroy step. Both overrides skip the
 * base disintegrate action, so none of that class's effects or steps run for a generator.
 */
using DG.Tweening;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeGeneratorDisintegrate : ActionINodeDestroyableDisintegrate
    {
        private NodeGenerator nodeGenerator;

        public ActionNodeGeneratorDisintegrate(NodeGenerator nodeDestroyable) : base(nodeDestroyable)
        {
            nodeGenerator = nodeDestroyable;
        }

        public override void ManageGameEffects()
        {
        }

        public override void ManageSteps()
        {
            AppendStep(new StepNodeGeneratorDestroy(nodeGenerator));
        }
    }
}
