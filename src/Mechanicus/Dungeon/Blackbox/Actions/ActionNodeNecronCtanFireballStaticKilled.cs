/*
 * Handles a static fireball's death on top of the base killed action. It applies a walkable effect
 * after the base effects, stops the node's presence sound event over one second, plays a death
 * sound, and clears its HUD selection.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronCtanFireballStaticKilled : ActionINodeDestroyableKilled
    {
        NodeNecronCtanFireballStatic node;

        public ActionNodeNecronCtanFireballStaticKilled(NodeNecronCtanFireballStatic nodeDestroyable) : base(
            nodeDestroyable)
        {
            node = nodeDestroyable;
        }

        public override void ManageGameEffects()
        {
            base.ManageGameEffects();
            Apply(new GameEffectINodeWalkable(item, true, false));
        }

        public override void ManageSteps()
        {
            base.ManageSteps();
            AppendStep(new StepFmodEventInstanceStop(node.sfxPresenceEvent, 1f));
            AppendStep(new StepFmodEventPlayOneShot("event:/ANIMATIONS_PERSONNAGES/FIREBALL_STATIC/M_Anim_FireballStatic_Death"));
            AppendStep(new StepHUDINodeUnSelect(item));
        }

        /// <summary>
        /// This returns false to the base class; the node's walkability is instead set by the
        /// explicit effect in ManageGameEffects.
        /// </summary>
        protected override bool SetWalkable()
        {
            return false;
        }
    }
}
