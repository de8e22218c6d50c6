/*
 * Plays a skill attack that strikes a primary target and chains from it to the further targets
 * found by an area search, building all effects as steps on timeline layers. StartAttack makes
 * sure a search exists, then Attack either disintegrates an already-dead primary, plays a dodge on
 * a miss, or lands the hit. Each secondary target's chain steps are queued first on its own layer
 * and wait for that target's Attack_Hit event, which HitCallback raises once the primary hit
 * lands. Free grid nodes in the searched area also get floor VFX, and subclasses supply the VFX
 * steps and impact behaviour.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.PathFinding;
using ZenveVik.Utils;
using DG.Tweening;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;
using Vectrosity;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public abstract class TaskSkillAttackSingleTargetChainConeAreaExecute : TaskINodeSkillableSkillTargetDestroyableExecute
    {
        /// <summary>
        /// Its results supply the free grid nodes for floor projectiles; it is built in StartAttack
        /// unless SetSearch set it first.
        /// </summary>
        TargetDestroyableSearch search;

        /// <summary>
        /// Callers skip a null result, so a subclass may return null to play no chain VFX for a
        /// target.
        /// </summary>
        protected abstract Step GetChainVfxStep(TargetDestroyableInfo target, Vector3? start = null, Vector3? destination = null);
        protected abstract Step GetChainVfxFloorStep(Vector3 start, Vector3 destination);

        protected TaskSkillAttackSingleTargetChainConeAreaExecute(INodeSkillable nodeSkillable, ISkill skill) 
            : base(nodeSkillable, skill) { }

        protected TaskSkillAttackSingleTargetChainConeAreaExecute() { }

        /// <summary>
        /// A search given here before the attack starts is used as is, instead of one built around
        /// the primary target.
        /// </summary>
        public void SetSearch(TargetDestroyableSearch search)
        {
            this.search = search;
        }

        protected override bool CanAttack()
        {
            if (!base.CanAttack()) return false;
            if (GetDefaultTargetInfo() == null || GetDefaultTargetInfo().GetTarget() == null) return false;
            if (!SearchINodeDestroyableConstraints.Targetable(GetDefaultTargetInfo().GetTarget())) return false;
            return true;
        }

        protected override IEnumerator StartAttack()
        {
            if (search == null)
            {
                // The search uses the skill's default target settings, with the attacking item as
                // the searcher.
                search = new TargetDestroyableSearch(item, skill.Get<SkillBehaviourTarget>().GetDefaultInfo());

                search.SetOrigin(GetDefaultTargetInfo().GetTarget());
                // The look-at point mirrors the attacker through the target, so the area extends
                // past the target away from the attacker: item at (0,0,0) and target at (2,0,0)
                // give (4,0,0).
                search.SetLookAt(GetDefaultTargetInfo().GetTarget().GetCenterPosition() + GetDefaultTargetInfo().GetTarget().GetCenterPosition() -
                                 item.GetCenterPosition());
                search.SearchTarget();
            }

            yield return Attack();
        }

        IEnumerator Attack()
        {
            INodeDestroyable nodeTargeted = GetDefaultTargetInfo().GetTarget();
            TimelineConfig.LAYER layer = TimelineConfig.GetCharacterLayer();

            if (nodeTargeted == null) yield break;
            if (!SearchINodeDestroyableConstraints.Targetable(nodeTargeted)) yield break;

            // A primary that is already dead gets no hit roll; once the layer's previous steps
            // finish, it is chained from and disintegrated.
            if (SearchAllConstraints.Dead(nodeTargeted))
            {
                AppendStep(new StepWaitLastStepLayer(), layer);
                yield return Disintegrate(layer);
                yield break;
            }
            
            AppendStep(new StepINodeLookAt(nodeTargeted, item.GetCenterPosition()).SetIsTarget(), layer);
            AppendStep(new StepWaitLastStepLayer(), layer);

            IHitInfo hitInfoBasicAttack = new HitInfoBasicAttack(GetDefaultTargetInfo(), attackType);

            // On a miss, the dodge is played and the miss result is recorded, and no chain or
            // buffs follow.
            if (!hitInfoBasicAttack.HasHit())
            {
                yield return Dodge(layer, hitInfoBasicAttack);

                this.AddAction(new ActionHitInfo(hitInfoBasicAttack, GetDefaultTargetInfo(), layer));
                yield break;
            }

            // The action knows every target but attacks only the primary, with no explicit hit
            // positions, so it aims at the default points.
            var action = this.AddAction(
                new ActionINodeAttackFactory(item, GetTargetInfos(), skill).GetAction());

            action.DefaultAttack(new List<TargetDestroyableInfo>(){GetDefaultTargetInfo() }, null, hitInfoBasicAttack);

            // Hit only queues the chain steps, which wait for Attack_Hit events; the hit task
            // below raises those events through HitCallback, so this order must be kept.
            yield return Hit();
            yield return ApplyBuffs(GetDefaultTargetInfo().GetTarget());

            yield return Execute(
                new TaskINodeSkillableHitFactory(item, item,
                    hitInfoBasicAttack, skill, NodeConfig.EVENT.Attack_Hit,
                    HitCallback, NodeConfig.EVENT.Attack_Hit_End).SetStepLayer(layer));

            // The task ends after the timeline drains, a one-second pause and the layer's last
            // step.
            yield return WaitUntilTimelineEmpty.Default;
            AppendStep(new StepWait(1), layer);
            AppendStep(new StepWaitLastStepLayer(layer));
        }
        
        /// <summary>
        /// Raises Attack_Hit on every secondary target (index 0 is the primary), which releases the
        /// waits Hit queued on their layers.
        /// </summary>
        IEnumerator HitCallback(INodeDestroyable target, TimelineConfig.LAYER layer)
        {
            for (int i = 0; i < GetTargetInfos().Count; i++)
            {
                if (i == 0) continue;
                AppendStep(new StepNodeTriggerEvent(GetTargetInfos()[i].GetTarget().Get(), NodeConfig.EVENT.Attack_Hit), layer);
            }

            yield break;
        }

        IEnumerator Hit()
        {
            // A dead primary is chained from its centre, raised 0.3 units, rather than from its
            // target point.
            Vector3 hitPosition = GetDefaultTargetInfo().GetTargetPoint();
            if (SearchAllConstraints.Dead(GetDefaultTargetInfo().GetTarget()))
            {
                hitPosition = GetDefaultTargetInfo().GetTarget().GetCenterPosition();
                hitPosition.y += 0.3f;
            }
            
            yield return Hit(hitPosition);
        }

        /// <summary>
        /// Secondary target i uses character layer i, so the chains play in parallel, each gated by
        /// its own event.
        /// </summary>
        protected virtual IEnumerator Hit(Vector3 hitPosition)
        {
            for (int i = 0; i < GetTargetInfos().Count; i++)
            {
                if (i == 0) continue;
                TargetDestroyableInfo target = GetTargetInfos()[i];
                TimelineConfig.LAYER layer = TimelineConfig.GetCharacterLayer(i);

                AppendStep(new StepWaitForNodeEvent(target.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit), layer);

                // An untargetable target still keeps its wait step but gets no effects.
                if (!SearchINodeDestroyableConstraints.Targetable(target.GetTarget())) continue;
                
                if (SearchAllConstraints.Dead(target.GetTarget()))
                {
                    Vector3 hitPoint = target.GetTarget().GetCenterPosition();
                    hitPoint.y += 0.3f;
                    
                    Step stepChainVfx = GetChainVfxStep(target, hitPosition, hitPoint);
                    if (stepChainVfx != null) AppendStep(stepChainVfx.SetInstant(), layer);

                    // Impact and disintegration wait for a further Attack_Hit on this dead target,
                    // after the chain VFX step.
                    AppendStep(new StepWaitForNodeEvent(target.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit), layer);
                    yield return ChainImpact(target.GetTarget(), hitPoint, layer);
                    yield return Execute(new TaskINodeDestroyableDisintegrate(target.GetTarget(), item).SetStepLayer(layer));
                }
                else
                {
                    AppendStep(new StepINodeLookAt(target.GetTarget(), GetDefaultTargetInfo().GetTarget().GetCenterPosition()).SetIsTarget().SetInstant(), layer);
                    IHitInfo hitInfoBasicAttack = new HitInfoBasicAttack(target, attackType);
                    
                    Step stepChainVfx = GetChainVfxStep(target, hitPosition, null);
			        if (stepChainVfx != null) AppendStep(stepChainVfx.SetInstant(), layer);

                    // ChainImpact runs as this target's Attack_Hit callback, and buffs apply once
                    // the hit task has been queued.
                    yield return Execute(
                        new TaskINodeSkillableHitFactory(target.GetTarget(), item,
                            hitInfoBasicAttack, skill, NodeConfig.EVENT.Attack_Hit,
                            ChainImpact,
                            NodeConfig.EVENT.Attack_Hit_End).SetStepLayer(layer));
                    
                    yield return ApplyBuffs(target.GetTarget());

                    AppendStep(new StepWaitLastStepLayer(layer));
                }
            }

            // A maximum of zero turns off the floor projectiles.
            if (GetMaxProjectilesOnEmptyNodes() > 0 && search != null)
            {
                List<GridNode> gridNodeFree =
                    new List<GridNode>(search.GetNodes());
                // Shuffling before occupied nodes are removed makes the first projectileCount free
                // nodes a random pick.
                gridNodeFree.Shuffle();
                foreach (INodeDestroyable node in SearchINodeDestroyableFactory.GetAllActive())
                {
                    foreach (GridNode gridNode in node.GetGridNodes())
                    {
                        gridNodeFree.Remove(gridNode);
                    }
                }

                // The free list is never longer than the search list, so the count is the free
                // count capped by the maximum: 14 searched nodes with 5 occupied give 9, while 20
                // with 3 occupied give 10.
                int projectileCount = Mathf.Clamp(search.GetNodes().Count, 0, gridNodeFree.Count);
                projectileCount = Mathf.Clamp(projectileCount, 0, GetMaxProjectilesOnEmptyNodes());

                for (int i = 0; i < projectileCount; i++)
                {
                    TimelineConfig.LAYER layerInteractive = TimelineConfig.GetInteractiveLayer(i);

                    // Each projectile gets its own interactive layer and waits for the primary's
                    // Attack_Hit before its floor VFX plays.
                    AppendStep(
                        new StepWaitForNodeEvent(GetDefaultTargetInfo().GetTarget().Get(), NodeConfig.EVENT.Attack_Hit),
                        layerInteractive);

                    Step stepChainVfx = GetChainVfxFloorStep(hitPosition, gridNodeFree[i].Position);
                    if (stepChainVfx != null) AppendStep(stepChainVfx.SetInstant(), layerInteractive);
                }
            }
        }

        /// <summary>
        /// The impact lands on the target's default hit point when it has one, and on its centre
        /// otherwise.
        /// </summary>
        IEnumerator ChainImpact(INodeDestroyable target, TimelineConfig.LAYER layer)
        {
            Vector3 position = target.GetCenterPosition();
            if (target.GetDefaultHitPoint() != null) position = target.GetDefaultHitPoint().position;
            
            yield return ChainImpact(target, position, layer);
        }

        /// <summary>
        /// Hook for subclasses; by default it adds no impact steps.
        /// </summary>
        protected virtual IEnumerator ChainImpact(INodeDestroyable target, Vector3 destination, TimelineConfig.LAYER layer)
        {
            yield break;
        }

        /// <summary>
        /// Caps the floor projectiles sent to free nodes of the searched area; returning 0 turns
        /// them off.
        /// </summary>
        protected virtual int GetMaxProjectilesOnEmptyNodes()
        {
            return 10;
        }

        /// <summary>
        /// Handles a primary that is already dead: the attack action is aimed at its raised centre
        /// with an empty hit, and the chain is still queued.
        /// </summary>
        IEnumerator Disintegrate(TimelineConfig.LAYER layer)
        {
            Vector3 hitPoint = GetDefaultTargetInfo().GetTarget().GetCenterPosition();
            hitPoint.y += 0.3f;
            
            var actionDisintegrate = this.AddAction(
                new ActionINodeAttackFactory(item, GetTargetInfos(), skill).GetAction());

            actionDisintegrate.DefaultAttack(new List<TargetDestroyableInfo>(){GetDefaultTargetInfo() }, new List<Vector3?>(){hitPoint}, HitInfo.emptyHit);

            yield return Hit();
            AppendStep(new StepWaitForNodeEvent(GetDefaultTargetInfo().GetTarget().Get(), NodeConfig.EVENT.Attack_Hit), layer);

            // The break makes HitCallback run once, when a secondary target exists, and that one
            // call raises the event for all secondaries.
            for (int i = 0; i < GetTargetInfos().Count; i++)
            {
                if (i == 0) continue;
                yield return HitCallback(GetTargetInfos()[i].GetTarget(), layer);
                break;
            }

            // The primary is disintegrated only after the chain events are queued, and a
            // one-second pause and the layer's last step follow.
            yield return Execute(new TaskINodeDestroyableDisintegrate(GetDefaultTargetInfo().GetTarget(), item).SetStepLayer(layer));
            AppendStep(new StepWait(1), layer);
            AppendStep(new StepWaitLastStepLayer(layer));
            
        }

        IEnumerator Dodge(TimelineConfig.LAYER layer, IHitInfo hitInfo)
        {
            // The ray starts at the item's first search point, so the item needs at least one.
            Ray ray = new Ray(item.GetSearchPoints().First().position, GetDefaultTargetInfo().GetTargetPoint() - item.GetSearchPoints().First().position);
            RaycastHit? raycastHit = CheckHit(GetDefaultTargetInfo(), ray,
                GetDefaultTargetInfo().GetResearcher().GetAreaRange().GetRange().Max + 2);
            
            // With no blocking hit, the miss point lies the area's maximum range plus 2 along the
            // ray, which Unity normalises: a maximum of 5 puts it 7 units out.
            Vector3 missPoint = ray.GetPoint(GetDefaultTargetInfo().GetResearcher().GetAreaRange().GetRange().Max + 2);
            if (raycastHit != null) missPoint = raycastHit.Value.point;
            
            AppendStep(new StepINodeAnimateStateFactory(GetDefaultTargetInfo().GetTarget(), NodeConfig.TRIGGER.Dodge, true), layer);

            var action = this.AddAction(
                new ActionINodeAttackFactory(item, GetTargetInfos(), skill).GetAction());
            action.DefaultAttack(new List<TargetDestroyableInfo>(){GetDefaultTargetInfo()}, new List<Vector3?>(){missPoint}, hitInfo);

            AppendStep(new StepWait(0.3f), layer);
            // The target holds its dodge pose until its Attack_Hit event, then plays Dodge_End.
            AppendStep(new StepWaitForNodeEvent(GetDefaultTargetInfo().GetTarget().Get(), NodeConfig.EVENT.Attack_Hit), layer);
            AppendStep(new StepINodeAnimateStateFactory(GetDefaultTargetInfo().GetTarget(), NodeConfig.TRIGGER.Dodge_End, false), layer);
            AppendStep(new StepWaitLastStepLayer(layer));
            yield break;
        }
    }
}
