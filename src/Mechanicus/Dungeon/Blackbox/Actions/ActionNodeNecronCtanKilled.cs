/*
 * Replaces only the steps of the base killed action for NodeNecronCtan, without calling base, so
 * just its HUD unselect, a two-second stop of its presence sound and a 0.1-second shrink of its
 * VFX container to zero are queued; base game effects still run.
 */
using DG.Tweening;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronCtanKilled : ActionINodeDestroyableKilled
    {
        NodeNecronCtan nodeNecronCtan;

        public ActionNodeNecronCtanKilled(NodeNecronCtan nodeDestroyable) : base(nodeDestroyable)
        {
            nodeNecronCtan = nodeDestroyable;
        }

        public override void ManageSteps()
        {
            AppendStep(new StepHUDINodeUnSelect(item));
            AppendStep(new StepFmodEventInstanceStop(nodeNecronCtan.sfxPresenceEvent, 2f));
            AppendStep(new StepGameObjectScale(nodeNecronCtan.vfxContainer.gameObject, Vector3.zero, 0.1f,
                Ease.InSine));
        }
    }
}
