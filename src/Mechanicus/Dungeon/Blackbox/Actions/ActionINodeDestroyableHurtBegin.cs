/*
 * Queues the opening beat of a hurt sequence. It optionally waits for a node event, then shakes
 * the battle camera. It shows a faction-specific screen effect for Mechanicus or Necron units, and
 * places an impact-deformation effect at the target point when the hit connected.
 */
using ZenveVik.AssetLibrary;
using Mechanicus;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeDestroyableHurtBegin : ActionINodeDestroyable
    {
        private readonly IHitInfo hitInfo;
        private NodeConfig.EVENT eventNameHitStart;
        public ActionINodeDestroyableHurtBegin(INodeDestroyable nodeDestroyable, IHitInfo hitInfo, NodeConfig.EVENT eventNameHitStart) : base(nodeDestroyable)
        {
            this.hitInfo = hitInfo;
            this.eventNameHitStart = eventNameHitStart;
        }
        public override void ManageGameEffects() { }
        public override void ManageSteps()
        {
            // A zero event value means no wait; otherwise every later step waits until the node
            // reports that event.
            if (eventNameHitStart != 0)
            {
                AppendStep(new StepWaitForNodeEvent(item.Get(), eventNameHitStart));
            }
            // The shake runs on every hurt, whatever the faction.
            AppendStep(new StepCameraShake(BattleManager.engine3D.containerCamera, 0.6f));
            // Only Mechanicus and Necron units get a screen effect, and each uses its own
            // material.
            if (item.GetPlayer().Faction.type == Faction.TYPE.MECHANICUS)
            {
                AppendStep(new StepUIPostFXShow(AssetLibrary.Get<UIDungeonLibrary>().matPostFXHurt, 1f, false));
            }
            if (item.GetPlayer().Faction.type == Faction.TYPE.NECRON)
            {
                AppendStep(new StepUIPostFXHurtNecron(AssetLibrary.Get<UIDungeonLibrary>().matPostFXHurtNecron, 0.3f));
            }
            // Misses still shake the camera but get no impact effect.
            if (hitInfo.HasHit())
            {
                AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().impactDeformation, hitInfo.GetInfo().GetTargetPoint()));
            }
        }
    }
}
