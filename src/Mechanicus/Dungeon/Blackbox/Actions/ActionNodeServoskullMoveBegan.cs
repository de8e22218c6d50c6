/*
 * Starts a servoskull move by starting its stored move sound instance and playing a one-shot sound
 * attached to its game object. It then queues a step that stops the servoskull following.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;


using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    /// <summary>
    /// Node servoskull move began.
    /// 
    /// Play the animation.
    /// </summary>
    public class ActionNodeServoskullMoveBegan : ActionINodeSkillableMoveBegan
    {
        NodeServoskull servoskull;

        public ActionNodeServoskullMoveBegan(NodeServoskull servoskull) : base(servoskull)
        {
            this.servoskull = servoskull;
        }

        /// <summary>
        /// Left empty and not calling the base, so this action applies no game effects.
        /// </summary>
        public override void ManageGameEffects()
        {
        }

        public override void ManageSteps()
        {
            AppendStep(new StepFmodEventInstanceStart(servoskull.sfxMoveEvent));
            AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/Character/Servoskull_fight/M_sfx_Servoskull_Start_Deplacement_Voix", item.Get().gameObject));

            AppendStep(new StepNodeServoskullStopFollow(servoskull));
        }
    }
}
