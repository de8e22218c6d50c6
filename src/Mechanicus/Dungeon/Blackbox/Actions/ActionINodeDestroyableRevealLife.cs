/*
 * Reveals a destroyable node's health. It sets both noosphere-range flags, raises the static
 * OnScanned event the first time, and queues HUD steps that reveal, refresh and show the health
 * bar. A BuffDisableScan on the node, checked in the constructor, cancels both phases. The scanned
 * state is captured at construction and chooses which refresh branch runs.
 */
using System;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeDestroyableRevealLife : ActionINodeDestroyable
    {
        public static event Action<INodeDestroyable> OnScanned;

        /// <summary>
        /// Only matters for a dead node that was not scanned before: an attack then shows its real
        /// health.
        /// </summary>
        private readonly bool isAttack;

        private bool instant;
        private bool cancel;

        private bool wasScanned;

        public ActionINodeDestroyableRevealLife(INodeDestroyable nodeDestroyable, bool isAttack = false) : base(nodeDestroyable)
        {
            this.isAttack = isAttack;

            // Only buffable nodes can cancel. When cancelled, no flags change, no event fires and
            // no steps are queued.
            if (item is INodeBuffable buffable && buffable.GetBuffs().Get<Data.Buffs.BuffDisableScan>() != null)
            {
                cancel = true;
            }

            // A snapshot taken at construction, so later changes to the scanned state don't alter
            // which branch runs.
            wasScanned = item.IsScanned();
        }

        /// <summary>
        /// Returns this so it can be chained after the constructor.
        /// </summary>
        public ActionINodeDestroyableRevealLife SetInstant()
        {
            instant = true;
            return this;
        }

        public override void ManageGameEffects()
        {
            if (cancel)
            {
                return;
            }
            
            Apply(new GameEffectINodeNoospherableHasBeenInWeakNoosphereRange(item, true));
            Apply(new GameEffectINodeNoospherableHasBeenInMainNoosphereRange(item, true));

            // Fires only when the node was unscanned at construction, so a rescan doesn't raise it
            // again.
            if (!wasScanned)
            {
                OnScanned?.Invoke(item);
            }
        }

        public override void ManageSteps()
        {
            if (cancel)
            {
                return;
            }
            
            AppendStep(new StepHUDINodeDestroyableHealthReveal(item));
            RevealLife();

            if (instant)
            {
                AppendStep(new StepHUDINodeDestroyableHealthShow(item, 2.5f).SetInstant());
            }
            else
            {
                AppendStep(new StepHUDINodeDestroyableHealthShow(item, 2.5f));
            }
            
            AppendStep(new StepUITurnEntitiesRefresh());
        }

        private void RevealLife()
        {
            // Living nodes get a plain refresh, and so does a dead node scanned for the first time
            // by an attack. Any other dead node shows the regenerating state with its revive
            // countdown.
            if (!SearchAllConstraints.Dead(item))
            {
                AppendStep(new StepHUDINodeDestroyableHealthRefresh(item));
            }
            else if (!wasScanned && isAttack)
            {
                AppendStep(new StepHUDINodeDestroyableHealthRefresh(item));
            }
            else
            {
                AppendStep(new StepHUDINodeDestroyableHealthSetStateRegenerate(item));
                AppendStep(new StepHUDINodeDestroyableHealthSetRegeneratePercent(item, item.ReviveCountdown, BattleGameplayConfig.GetNbTurnToReanimateNecrons()));
            }
        }
    }
}
