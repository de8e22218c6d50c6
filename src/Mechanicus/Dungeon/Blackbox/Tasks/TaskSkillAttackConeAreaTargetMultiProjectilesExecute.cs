/*
 * Plays a multi-target projectile attack as a coroutine, giving each target its own timeline layer
 * and staggering targets by index. Dead targets are disintegrated, missed ones dodge, and hit ones
 * take the hit, buffs and hit task. Leftover projectiles then go to shuffled free grid nodes from
 * the search passed through SetSearch, which must run before Attack reaches that phase. The attack
 * action is opened before the loop and closed after it.
 */
using System.Collections;
using UnityEngine;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using DG.Tweening;
using ZenveVik.PathFinding;
using ZenveVik.Utils;
using System.Collections.Generic;
using System.Linq;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public abstract class TaskSkillAttackConeAreaTargetMultiProjectilesExecute : TaskINodeSkillableSkillTargetDestroyableExecute
    {
        
        /// <summary>
        /// Nodes of the area searched in the prepare phase; only the free-node volley reads them.
        /// </summary>
        TargetDestroyableSearch search;

        protected TaskSkillAttackConeAreaTargetMultiProjectilesExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }

        protected TaskSkillAttackConeAreaTargetMultiProjectilesExecute() 
        {            
        }


        public void SetSearch(TargetDestroyableSearch search)
        {
            this.search = search;
        }

        protected override IEnumerator StartAttack()
        {
            yield return Attack();
        }

        IEnumerator Attack()
        {

            Debug.Log("Attack !!!! " + GetTargetInfos().Count);
            // One attack action serves every target; its step layer is switched per target below,
            // so each target's steps are appended to that target's layer.
            ActionINodeAttack actionAttack = AddAction(new ActionINodeAttackFactory(item, GetTargetInfos(), skill).GetAction());
            actionAttack.CenterCamera();
            actionAttack.LookAtTargets();
            actionAttack.BeginAttack();
            for (int i = 0; i < GetTargetInfos().Count; i++)
            {
                var targetInfo = GetTargetInfos()[i];
                // Each target index maps to its own character layer, so the steps of different
                // targets are appended to separate layers.
                var layer = TimelineConfig.GetCharacterLayer(i);
                actionAttack.SetStepLayer(layer);
                var nodeTargeted = targetInfo.GetTarget();

                if (nodeTargeted == null)
                {
                    // A null target is skipped; the remaining targets are still processed.
                    continue;
                }

                if (!SearchINodeDestroyableConstraints.Targetable(nodeTargeted))
                {
                    continue;
                }



                if (SearchAllConstraints.Dead(nodeTargeted))
                {
                    AppendStep(new StepWaitLastStepLayer(), layer);
                    // Staggered start: target i waits i times WaitBetweenProjectiles, e.g. the
                    // fourth target (i = 3) waits 0.3 s with the default 0.1.
                    AppendStep(new StepWait(i * WaitBetweenProjectiles()), layer);
                    yield return Disintegrate(actionAttack, targetInfo, layer);
                    continue;
                }

                AppendStep(new StepINodeLookAt(nodeTargeted, item.GetCenterPosition()).SetIsTarget(), layer);
                AppendStep(new StepWaitLastStepLayer(), layer);

                var hitInfoBasicAttack = new HitInfoBasicAttack(targetInfo, attackType);

                // A miss plays the dodge first and only then adds the hit info action on the same
                // layer.
                if (((IHitInfo)hitInfoBasicAttack).HasHit() == false)
                { // DODGE
                    AppendStep(new StepWait(i * WaitBetweenProjectiles()), layer);
                    yield return Dodge(actionAttack, targetInfo, layer, hitInfoBasicAttack);
                    AddAction(new ActionHitInfo(hitInfoBasicAttack, targetInfo, layer));

                }
                else
                {
                    AppendStep(new StepWait(i * WaitBetweenProjectiles()), layer);
                    actionAttack.Attack(targetInfo, null, hitInfoBasicAttack);
                    yield return Hit();
                    // Buffs are applied before the hit task runs, both on this target's layer.
                    yield return ApplyBuffs(targetInfo.GetTarget(), layer);
                    yield return Execute(
                            new TaskINodeSkillableHitFactory(item, item, hitInfoBasicAttack, skill,
                                NodeConfig.EVENT.Attack_Hit, null, NodeConfig.EVENT.Attack_Hit_End).SetStepLayer(layer));
                }


               
            }

            if(GetMaxProjectilesOnEmptyNodes() > 0)
            {
                // Fire the remaining projectiles on free nodes
                List<GridNode> gridNodes = new List<GridNode>(search.GetNodes());
                gridNodes.Shuffle();
                // Drop every grid node held by an active destroyable so extra projectiles land
                // only on free nodes.
                foreach (var node in SearchINodeDestroyableFactory.GetAllActive())
                {
                    foreach (var gridNode in node.GetGridNodes())
                    {
                        gridNodes.Remove(gridNode);
                    }
                }


                int maxProj = Mathf.Clamp(search.GetNodes().Count, 0, gridNodes.Count);

                // The count is the smallest of the searched node count, the free node count and
                // the cap; e.g. 15 searched, 6 occupied and a cap of 10 give min(15, 9, 10) = 9.
                maxProj = Mathf.Clamp(maxProj, 0, GetMaxProjectilesOnEmptyNodes());

                for (int i = 0; i < maxProj; i++)
                {
                    // Free-node shots use interactive layers, and since the list was shuffled, the
                    // first maxProj entries are random free nodes.
                    var layer = TimelineConfig.GetInteractiveLayer(i);
                    actionAttack.SetStepLayer(layer);
                    AppendStep(new StepWaitLastStepLayer(), layer);
                    actionAttack.Attack(gridNodes[i].Position);
                }
            }

            actionAttack.SetStepLayer(GetParam<TimelineConfig.LAYER>(BlackboxConfig.PARAMS.STEP_LAYER));
            actionAttack.EndAttack();
            actionAttack.EndCenterCamera();

            // Hold the coroutine until every appended step has played, then add a final one-second
            // pause.
            yield return WaitUntilTimelineEmpty.Default;

            AppendStep(new StepWait(1f));
        }

        protected virtual float WaitBetweenProjectiles()
        {
            return 0.1f;
        }

        /// <summary>
        /// Cap on free-node shots; returning zero skips that phase.
        /// </summary>
        protected virtual int GetMaxProjectilesOnEmptyNodes()
        {
            return 10;
        }

        /// <summary>
        /// Hook run after each successful projectile is queued and before buffs; empty by default.
        /// </summary>
        protected virtual IEnumerator Hit() { yield break; }

        IEnumerator Disintegrate(ActionINodeAttack actionAttack, TargetDestroyableInfo targetDestroyableInfo, TimelineConfig.LAYER layer)
        {
            Vector3 hitPoint = targetDestroyableInfo.GetTarget().GetCenterPosition();
            // Aim 0.3 units above the centre; the attack carries an empty hit, and disintegration
            // waits for the target's Attack_Hit event.
            hitPoint.y += 0.3f;
            actionAttack.Attack(targetDestroyableInfo, hitPoint, HitInfo.emptyHit);
            AppendStep(new StepWaitForNodeEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit), layer);

            yield return Execute(
                            new TaskINodeDestroyableDisintegrate(targetDestroyableInfo.GetTarget(), item).SetStepLayer(layer));
            AppendStep(new StepWait(1f), layer);
        }


        IEnumerator Dodge(ActionINodeAttack actionAttack, TargetDestroyableInfo targetDestroyableInfo, TimelineConfig.LAYER layer, IHitInfo hitInfo)
        {
            // The miss flies from the attacker's first search point through the target point and
            // on to the area range plus 2 units, stopping early at whatever CheckHit reports.
            var ray = new Ray(item.GetSearchPoints().First().position, targetDestroyableInfo.GetTargetPoint() - item.GetSearchPoints().First().position);
            var hit = CheckHit(targetDestroyableInfo, ray, targetDestroyableInfo.GetResearcher().GetAreaRange().GetRange().Max + 2f);
            var endPoint = ray.GetPoint(targetDestroyableInfo.GetResearcher().GetAreaRange().GetRange().Max + 2f);
            if (hit.HasValue)
            {
                endPoint = hit.Value.point;
            }

            // Dodge animation starts and the shot flies past; Dodge_End then waits for a 0.1 s
            // pause and the target's Attack_Hit event.
            AppendStep(new StepINodeAnimateStateFactory(targetDestroyableInfo.GetTarget(), NodeConfig.TRIGGER.Dodge, true), layer);
            actionAttack.Attack(targetDestroyableInfo, endPoint, hitInfo);
            AppendStep(new StepWait(0.1f), layer);
            AppendStep(new StepWaitForNodeEvent(targetDestroyableInfo.GetTarget().Get(), NodeConfig.EVENT.Attack_Hit), layer);
            AppendStep(new StepINodeAnimateStateFactory(targetDestroyableInfo.GetTarget(), NodeConfig.TRIGGER.Dodge_End, false), layer);
            yield break;
        }
    }
}
