/*
 * Applies one hit to a destroyable node by queueing actions and timeline steps in a fixed order.
 * First comes an optional life reveal. Next is shield absorption for each shield entry. Then the
 * damage action on the hit target. Last, for nodes of the Mechanicus faction, a delayed hide of
 * the health HUD. A shield whose amount reads zero is removed through a nested task, while any
 * other hit shield only gets a refresh step. The two dialog flags are set through the chained
 * setters before Execute runs and are forwarded to the damage action.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskINodeDestroyableDamage : TaskItem<INodeDestroyable>
    {
        private readonly IHitInfo hitInfo;
        private readonly Data.Skills.ISkill skill;
        private bool disableDialog;
        private bool disableDialogDamage;

        public TaskINodeDestroyableDamage(INodeDestroyable nodeDestroyable, IHitInfo hitInfo, Data.Skills.ISkill skill) : base(nodeDestroyable)
        {
            this.hitInfo = hitInfo;
            this.skill = skill;
        }

        public TaskINodeDestroyableDamage SetDisableDialog(bool value)
        {
            disableDialog = value;
            return this;
        }

        public TaskINodeDestroyableDamage SetDisableDialogDamage(bool value)
        {
            disableDialogDamage = value;
            return this;
        }

        public override IEnumerator Execute()
        {
            if (hitInfo.HasHit())
            {
                INodeBuffable sourceBuffable = (hitInfo.GetInfo().Source as INodeBuffable);
                // The reveal is queued only when the source carries BuffBattleScout and the
                // damaged node is not yet scanned. A source that is not an INodeBuffable becomes
                // null through the as-cast and skips it.
                if (sourceBuffable != null && sourceBuffable.GetBuffs().Get<BuffBattleScout>() != null && !item.IsScanned())
                {
                    AddAction(new ActionINodeDestroyableRevealLife(item, true));
                }
            }
            
            foreach (var hitInfoShield in hitInfo.GetShieldDamages())
            {
                // Zero-damage entries queue nothing, so a shield the hit did not touch gets
                // neither a removal nor a refresh.
                if (hitInfoShield.damage == 0)
                {
                    continue;
                }

                AddAction(new ActionBuffShieldDamage(hitInfoShield.nodeBuffable, hitInfoShield.buff,
                    hitInfoShield.damage));
                // shieldAmount is read after the shield damage action has been queued. Zero sends
                // the buff through the removal task; any other value appends only a refresh step.
                if (hitInfoShield.buff.shieldAmount == 0)
                {
                    yield return Execute(new TaskINodeBuffableRemove(hitInfoShield.nodeBuffable, hitInfoShield.buff));
                }
                else
                {
                    AppendStep(new StepINodeBuffableRefresh(hitInfoShield.nodeBuffable));
                }
            }

            // The damage action targets the hit info's target rather than item, and both dialog
            // flags go through as they were set.
            AddAction(new ActionINodeDestroyableDamage(hitInfo.GetInfo().GetTarget(), hitInfo, skill).SetDisableDialog(disableDialog).SetDisableDialogDamage(disableDialogDamage));

            // Only nodes whose player faction is MECHANICUS wait 2.5 seconds before their health
            // HUD is hidden.
            if (item.GetPlayer().Faction.type == Faction.TYPE.MECHANICUS)
            {
                AppendStep(new StepWait(2.5f));
                AppendStep(new StepHUDINodeDestroyableHealthHide(item));
            }
        }
    }
}
