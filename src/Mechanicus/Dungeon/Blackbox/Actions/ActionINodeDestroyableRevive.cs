/*
 * Brings a knocked-out node back. The game effects restore walkability and revive it. The steps
 * play the sound, the renderer revive and the reanimate animation, then return the health bar to
 * its normal state.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeDestroyableRevive : ActionItem<INodeDestroyable>
    {
        public ActionINodeDestroyableRevive(INodeDestroyable nodeDestroyable) : base(nodeDestroyable) { }

        public override void ManageGameEffects()
        {
            // The first flag is false, the same as in knockout.
            Apply(new GameEffectINodeWalkable(item, false, true));
            Apply(new GameEffectReviveCharacter(item));
        }

        public override void ManageSteps()
        {
            //animation
            AppendStep(new StepFmodEventPlayOneShot("event:/SFX/M_Necron_Reanimate_2D"));
            
            // Like knockout, this expects the renderer to hold a NodeRendererNecronRevivable.
            AppendStep(new StepNodeRendererNecronRevivableRevive(item.Get().nodeRenderer.Get<NodeRendererNecronRevivable>()));
            AppendStep(new StepHUDINodeDestroyableReanimateHide(item));
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Reanimate, false));
            // Gives the reanimate animation time to play before the health bar leaves the
            // regenerating state.
            AppendStep(new StepWait(2));
            AppendStep(new StepHUDINodeDestroyableHealthSetStateNormal(item));
            AppendStep(new StepUITurnEntitiesRefresh());
        }
    }
}
