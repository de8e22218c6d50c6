/*
 * Builds a Destroyer gauss cannon shot with SingleShot, using the same trigger, event and effect
 * arguments as the other ranged actions plus two more. The extra arguments are a 0f value and a
 * delegate. When invoked, the delegate appends two attached shot sounds and a fixed wait to this
 * action's own step list. BeginAttack and EndAttack add nothing.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeNecronDestroyerAttackGaussCannon : ActionINodeAttack
    {
        public ActionNodeNecronDestroyerAttackGaussCannon() : base()
        {
        }

        public override void BeginAttack()
        {
        }

        public override void Attack
        (
            TargetDestroyableInfo targetDestroyableInfo,
            Vector3? destination,
            IHitInfo hitInfo
        )
        {
            var positionGaussCannon = "POINT_VFX_GAUSSCANNON";

            // The delegate calls this instance's AppendStep, so whenever SingleShot runs it, its
            // steps join the same timeline as the shot's steps.
            SingleShot<VFXDestroyerGaussCannonContainer>
            (
                targetDestroyableInfo,
                destination,
                NodeConfig.TRIGGER.Attack_Range,
                NodeConfig.EVENT.VFX_Attack_Range,
                AssetLibrary.Get<VFXLibrary>().destroyerGaussCannonAttack,
                NodeConfig.EVENT.Attack_Hit,
                NodeConfig.EVENT.Attack_Hit_End,
                positionGaussCannon,
                NodeConfig.TRIGGER.Attack_Range_End,
                0f,
                delegate
                {
                    // Both sounds are attached to the attacker's game object: the shot itself and
                    // a separate 2D reverb event.
                    AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_VFX_NECRON/M_sfx_VFXAttaqueN_Destroyer_Shot", item.Get().gameObject));
                    AppendStep(new StepFmodEventPlayOneShotAttached
                    ("event:/SFX/ATTAQUE_VFX_NECRON/M_sfx_VFXAttaqueN_Destroyer_Shot_REVERB_2D", item.Get().gameObject));

                    // The wait holds later steps back for 0.8630. The heavy variant uses 0.848
                    // instead, so the two are tuned separately.
                    AppendStep(new StepWait(0.8630f));
                }
            );
        }

        public override void EndAttack()
        {
        }
    }
}
