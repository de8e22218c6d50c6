/*
 * Queues a node's hurt reaction. It plays a blood effect when the hit target has blood and a hurt
 * sound attached to the node's game object for three specific Necron node kinds. It ends by
 * starting the animation state for the given trigger.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeDestroyableHurt : ActionINodeDestroyable
    {
        private NodeConfig.TRIGGER trigger;
        private IHitInfo hitInfo;
        public ActionINodeDestroyableHurt(INodeDestroyable nodeDestroyable, NodeConfig.TRIGGER trigger, IHitInfo hitInfo) : base(nodeDestroyable)
        {
            this.trigger = trigger;
            this.hitInfo = hitInfo;
        }
        public override void ManageGameEffects() { }
        public override void ManageSteps()
        {
            if (hitInfo.GetInfo().GetTarget().HasBlood())
            {
                // The blood effect sits at the hit's target point and is oriented along the vector
                // from the attacker's center to the target's center.
                AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().bloodDamage, hitInfo.GetInfo().GetTargetPoint(), hitInfo.GetInfo().GetTarget().GetCenterPosition() - hitInfo.GetInfo().Source.GetCenterPosition()));
            }
            // The three type checks are independent; a node matching none of them gets no hurt
            // sound.
            if (item is NodeNecronTurret)
            {
                AppendStep(new StepFmodEventPlayOneShotAttached("event:/ANIMATIONS_PERSONNAGES/TOURELLE_NECRON/M_Anim_TourelleN_Hurt", item.Get().gameObject));
            }
            if (item is NodeNecronCtanFireballMoveable)
            {
                AppendStep(new StepFmodEventPlayOneShotAttached("event:/ANIMATIONS_PERSONNAGES/FIREBALL_MOVEABLE/M_Anim_FireballMoveable_Hurt", item.Get().gameObject));
            }
            if (item is NodeNecronCtanFireballStatic)
            {
                AppendStep(new StepFmodEventPlayOneShotAttached("event:/ANIMATIONS_PERSONNAGES/FIREBALL_STATIC/M_Anim_FireballStatic_Hurt", item.Get().gameObject));
            }
            // The animation step is always last, after any effect and sound.
            AppendStep(new StepINodeAnimateStateFactory(item, trigger, true));
        }
    }
}
