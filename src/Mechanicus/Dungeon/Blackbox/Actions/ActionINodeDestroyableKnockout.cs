/*
 * Knocks out a revivable node instead of killing it. It starts a revive countdown set to the
 * configured number of turns and switches the renderer and HUD to the dead, regenerating state.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeDestroyableKnockout : ActionItem<INodeDestroyable>
    {
        public ActionINodeDestroyableKnockout(INodeDestroyable nodeDestroyable) : base(nodeDestroyable) { }

        public override void ManageGameEffects()
        {
            // The first flag is false here, while killed and disintegrate pass true.
            Apply(new GameEffectINodeWalkable(item, false, true));
            // The configured turn count is the starting countdown. Step 218 uses the same config
            // value as the total for the regenerate percent.
            Apply(new GameEffectINodeDestroyableKnockoutCountdown(item, BattleGameplayConfig.GetNbTurnToReanimateNecrons()));
        }

        public override void ManageSteps()
        {
            // Assumes the node's renderer holds a NodeRendererNecronRevivable. The steps then
            // disable the obstacle, switch the health bar to regenerating and refresh the
            // turn-order UI.
            AppendStep(new StepNodeRendererNecronRevivableDead(item.Get().nodeRenderer.Get<NodeRendererNecronRevivable>()));
            AppendStep(new StepINodeObstacleDisable(item));
            AppendStep(new StepHUDINodeDestroyableHealthSetStateRegenerate(item));
            AppendStep(new StepHUDINodeDestroyableHealthSetRegeneratePercent(item, item.ReviveCountdown, BattleGameplayConfig.GetNbTurnToReanimateNecrons()));
            AppendStep(new StepUITurnEntitiesRefresh());
        }
    }
}
