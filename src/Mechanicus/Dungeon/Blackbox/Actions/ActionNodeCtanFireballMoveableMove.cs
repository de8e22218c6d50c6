/*
 * Start and end actions for the movable fireball, chosen by the began and ended factories. Each
 * replaces the base ManageSteps with one FMOD one-shot sound and no animation trigger. The
 * walkable effect still comes from the inherited ManageGameEffects.
 */
using ZenveVik.AssetLibrary;

using UnityEngine;

using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeCtanFireballMoveableMoveBegan : ActionINodeSkillableMoveBegan
    {
        private NodeNecronCtanFireballMoveable node;

        public ActionNodeCtanFireballMoveableMoveBegan(NodeNecronCtanFireballMoveable node) : base(node)
        {
            this.node = node;
        }

        /// <summary>
        /// There is no base call and no Walk trigger, unlike the default began action. The sound
        /// event is the only step.
        /// </summary>
        public override void ManageSteps()
        {
            AppendStep(new StepFmodEventPlayOneShot("event:/ANIMATIONS_PERSONNAGES/FIREBALL_MOVEABLE/M_Anim_FireballMoveable_Walk_Start", 0.0f));

        }
    }

    public class ActionNodeCtanFireballMoveableMoveEnded : ActionINodeSkillableMoveEnded
    {
        private NodeNecronCtanFireballMoveable node;

        public ActionNodeCtanFireballMoveableMoveEnded(NodeNecronCtanFireballMoveable node) : base(node)
        {
            this.node = node;
        }

        /// <summary>
        /// This mirrors the began action with the end-of-walk sound. Walkable is reset to false by
        /// the inherited effect.
        /// </summary>
        public override void ManageSteps()
        {
            AppendStep(new StepFmodEventPlayOneShot("event:/ANIMATIONS_PERSONNAGES/FIREBALL_MOVEABLE/M_Anim_FireballMoveable_Walk_End", 0.0f));


        }
    }
}
