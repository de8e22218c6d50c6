/*
 * Same structure as the regular Destroyer gauss cannon, but with the heavy effect container, the
 * heavy attach point and the heavy shot sounds. SingleShot builds the steps from the triggers,
 * events and effect. When invoked, the delegate adds two attached sounds and a 0.848 wait to this
 * action's steps. BeginAttack and EndAttack add nothing.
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
    public class ActionNodeNecronDestroyerHeavyAttackGaussCannon : ActionINodeAttack
    {
        public ActionNodeNecronDestroyerHeavyAttackGaussCannon() : base()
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
            var positionGaussCannonHeavy = "POINT_VFX_HEAVYGAUSSCANNON";

            // The trailing 0f and delegate are passed exactly as in the regular cannon. Only the
            // container type, effect, attach point, sounds and wait length differ.
            SingleShot<VFXDestroyerHeavyGaussCannonContainer>
            (
                targetDestroyableInfo,
                destination,
                NodeConfig.TRIGGER.Attack_Range,
                NodeConfig.EVENT.VFX_Attack_Range,
                AssetLibrary.Get<VFXLibrary>().destroyerHeavyGaussCannonAttack,
                NodeConfig.EVENT.Attack_Hit,
                NodeConfig.EVENT.Attack_Hit_End,
                positionGaussCannonHeavy,
                NodeConfig.TRIGGER.Attack_Range_End,
                0f,
                delegate
                {
                    // The shot sound and its 2D reverb are queued back to back on the attacker's
                    // game object.
                    AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_VFX_NECRON/M_sfx_VFXAttaqueN_DestroyerHEAVY_Shot", item.Get().gameObject));
                    AppendStep(new StepFmodEventPlayOneShotAttached
                    ("event:/SFX/ATTAQUE_VFX_NECRON/M_sfx_VFXAttaqueN_DestroyerHEAVY_Shot_REVERB_2d", item.Get().gameObject));

                    // This wait follows the sounds in the delegate, so steps appended after it are
                    // delayed by 0.848.
                    AppendStep(new StepWait(0.848f));
                }
            );
        }

        public override void EndAttack()
        {
        }
    }
}
