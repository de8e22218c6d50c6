/*
 * Plays the torsion cannon attack through the shared SingleShot routine, one call per target, with
 * empty begin and end phases. Unlike the other single-shot weapons, it passes no hit-end event and
 * adds a callback that appends the firing sound.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Customizations;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionNodeTechpriestAttackTorsionCannon : ActionNodeTechpriestAttack
    {
        public ActionNodeTechpriestAttackTorsionCannon() : base() { }

        public override void BeginAttack()
        {
        }

        public override void Attack(TargetDestroyableInfo targetDestroyableInfo, Vector3? destination, IHitInfo hitInfo)
        {
            // null takes the place of the hit-end event. The delegate, when invoked, appends the
            // firing sound attached to the item's game object.
            this.SingleShot<VFXTorsionCannonContainer>(targetDestroyableInfo, destination, GetAttackTrigger(), GetAttackEvent(), AssetLibrary.Get<VFXLibrary>().torsionCannonAttack, NodeConfig.EVENT.Attack_Hit, null, GetPoint(), GetAttackEndTrigger(), 0.0f, delegate ()
            {
                AppendStep(new StepFmodEventPlayOneShotAttached("event:/SFX/ATTAQUE_VFX_Armes/M_sfx_VFXAttaque_TORSIONcanon_TIR", item.Get().gameObject));
            });
        }

        public override void EndAttack()
        {
        }

        private string GetPoint()
        {
            switch (slot)
            {
                // Any slot but WEAPON_RIGHT falls through to the left cannon point.
                default:
                case SLOT.WEAPON_LEFT:
                    return "POINT_VFX_TORSION_CANNON_LVL_1_WEAPON_LEFT";
                case SLOT.WEAPON_RIGHT:
                    return "POINT_VFX_TORSION_CANNON_LVL_1_WEAPON_RIGHT";
            }
        }
    }
}
