/*
 * Lets the player aim a straight line attack with the mouse and fire it on click. Each cursor move
 * runs DrawRay. DrawRay sweeps two parallel sphere casts toward the floor point, keeps whichever
 * reaches farther, and collects the destroyable nodes it passes before something blocks it. It
 * then appends HUD steps that update selection, damage previews and the aim line. Activate and
 * Deactivate attach and detach the mouse handlers, and Initialize caches the damage data the
 * previews need. A valid click copies the collected targets and the clipped end point into the
 * skill's execute task and then ends the skill.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.Engine3D;
using ZenveVik.Inputs;
using ZenveVik.PathFinding;
using ZenveVik.Utils;
using I2.Loc;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public abstract class TaskSkillAttackLineThroughtTargetsPrepare : TaskSkillAttackPrepare, ITaskInitializable
    {
        /// <summary>
        /// Subclasses supply the sphere radius used by both casts in DrawRay, which sets how wide
        /// the line is.
        /// </summary>
        protected abstract float GetLineWidth();
        /// <summary>
        /// Rebuilt on every cursor move, holding one entry per distinct node on the line; Attack
        /// hands these entries to the execute task.
        /// </summary>
        protected List<TargetDestroyableInfo> searchTargetInfos = new List<TargetDestroyableInfo>();
        /// <summary>
        /// Set to the cursor point, then replaced by the end point of whichever cast DrawRay keeps;
        /// Attack passes it to the execute task.
        /// </summary>
        private Vector3 destination;
        
        /// <summary>
        /// This and targetDamageValue are cached in Initialize; if either is missing, DrawRay
        /// selects targets without damage text.
        /// </summary>
        private DamageConstant.DAMAGE_TYPE damageType;
        private SkillBehaviourTargetInfoValue targetDamageValue;

        protected TaskSkillAttackLineThroughtTargetsPrepare() { }

        protected TaskSkillAttackLineThroughtTargetsPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }

        public override IEnumerator Execute()
        {
            yield return base.Execute();
        }

        SkillBehaviourTarget GetBTarget()
        {
            return skill.Get<SkillBehaviourTarget>();
        }

        public override void Activate()
        {
            base.Activate();
            // The interact subtask is switched off while this task is active.
            BlackboxManager.Deactivate(TaskConfig.SUBTASK_TYPE.INTERACT);
            InputManager.Get<InputContextControlSkill, InputInterpreterMouse>().OnCursorMoving += OnCursorMoving;
            InputManager.Get<InputContextControlSkill, InputInterpreterMouse>().OnLeftClickUpAsButton += OnLeftClickUpAsButton;
        }

        public override void Deactivate()
        {
            base.Deactivate();
            // These must exactly mirror the subscriptions in Activate, or the handlers would keep
            // redrawing and attacking after the task ends.
            InputManager.Get<InputContextControlSkill, InputInterpreterMouse>().OnCursorMoving -= OnCursorMoving;
            InputManager.Get<InputContextControlSkill, InputInterpreterMouse>().OnLeftClickUpAsButton -= OnLeftClickUpAsButton;
            HideUi();
        }
        
        void TriggerInput()
        {
            AppendStep(new StepInputInterpreterTriggerOnHovered<InputContextControlSkill, InputInterpreterINodeDestroyable>());
        }

        void HideUi()
        {
            // Clears the aim line, then clears selection and damage text for every target
            // currently held.
            AppendStep(new StepHUDINodeUnAimTarget(item));
            HideTargets();
        }
        
        void HideTargets()
        {
            foreach (var info in searchTargetInfos)
            {
                AppendStep(new StepHUDINodeUnSelect(info.GetTarget()));
                AppendStep(new StepHUDINodeTextInfoForceHide(info.GetTarget()));
            }
        }

        void OnCursorMoving(Vector2 cursorScreenPos)
        {
            Vector3 point = BattleManager.engine3D.containerCamera.ScreenToWorldPointFloor(cursorScreenPos, true);
            // The floor point is raised one unit so the casts run above the floor rather than
            // along it.
            point.y += 1;
            DrawRay(point);
        }

        void DrawRay(Vector3 targetPosition)
        {
            // Only the first search point is used, as an offset from the unit's transform; with no
            // search points the origin stays at the unit's center.
            Vector3 deltaSearchPoint = Vector3.zero;
            foreach (Transform searchPoint in item.GetSearchPoints())
            {
                deltaSearchPoint = searchPoint.position - item.Get().transform.position;
                break;
            }

            Vector3 origin = item.GetCenterPosition() + deltaSearchPoint;
            destination = targetPosition;
            
            // Both ends are lowered by 0.5, so the second ray runs parallel to the first and only
            // half a unit lower.
            Vector3 originSlopeLess = origin; originSlopeLess.y -= 0.5f;
            Vector3 slopeDestination = destination; slopeDestination.y -= 0.5f;
            string[] layersObstacleAllStrings = {
                EngineConfig.ENVIRONMENT.Obstacle1.ToString(),
                EngineConfig.ENVIRONMENT.Obstacle2.ToString(),
                EngineConfig.ENVIRONMENT.Obstacle3.ToString(),
                EngineConfig.ENVIRONMENT.Obstacle4.ToString(),
            };
            // Both casts use only this mask, so every hit lies on one of the four obstacle layers.
            int layersObstacleAllMask = LayerMask.GetMask(layersObstacleAllStrings);

            // Layers at or above the researcher's field-of-view level; a non-destroyable hit
            // blocks the line only if its layer is in this mask.
            int layerFovMask = Engine3DLayer.GetLayersMaskSuperiorOrEqual(((ITargetResearcher)GetBTarget().GetDefaultInfo()).GetFovLevel());
            
            Ray rayStrait = new Ray(origin, destination - origin);
            // The sweep length is the upper bound of the skill's area range.
            RaycastHit[] straitHits = Physics.SphereCastAll(rayStrait, GetLineWidth(), GetBTarget().GetDefaultInfo().GetAreaRange().GetRange().Max, layersObstacleAllMask);
            Ray raySlope = new Ray(originSlopeLess, slopeDestination - originSlopeLess);
            RaycastHit[] slopeHits = Physics.SphereCastAll(raySlope, GetLineWidth(), GetBTarget().GetDefaultInfo().GetAreaRange().GetRange().Max, layersObstacleAllMask);
            
            // SphereCastAll returns hits in no set order; sorting by distance makes the first
            // blocking hit the nearest one.
            straitHits = straitHits.OrderBy(h => h.distance).ToArray();
            slopeHits = slopeHits.OrderBy(h => h.distance).ToArray();

            Vector3 lastStraitPoint = GetLastPoint(rayStrait, straitHits, layerFovMask);
            Vector3 lastSlopePoint = GetLastPoint(raySlope, slopeHits, layerFovMask);
            float distStraight = Vector3.Distance(origin, lastStraitPoint);
            float distSlope = Vector3.Distance(originSlopeLess, lastSlopePoint);
            List<RaycastHit> hits = new List<RaycastHit>();
            // A tie goes to the lower ray. Example: if the upper ray is blocked at 3 and the lower
            // ray reaches 6, the lower ray's hits are used and destination becomes its end point.
            if (distStraight > distSlope)
            {
                hits.AddRange(straitHits);
                destination = lastStraitPoint;
            }
            else
            {
                hits.AddRange(slopeHits);
                destination = lastSlopePoint;
            }

            straitHits = hits.OrderBy(h => h.distance).ToArray();
            
            // Remembers the previous targets, so any that are no longer hit can be unselected
            // below.
            HashSet<INodeDestroyable> searchTargetInfosLastFrame = new HashSet<INodeDestroyable>();
            foreach (var info in searchTargetInfos)
            {
                searchTargetInfosLastFrame.Add(info.GetTarget());
            }
            searchTargetInfos.Clear();
            
            foreach (RaycastHit hit in straitHits)
            {
                NodeRenderer3DCollider nr3dCollider = hit.transform.GetComponent<NodeRenderer3DCollider>();
                // A hit without a node collider is skipped when the field-of-view mask is zero or
                // does not include its layer. Otherwise it stops the scan, so nothing beyond it
                // becomes a target.
                if (nr3dCollider == null)
                {
                    if (layerFovMask == 0)
                        continue;

                    // Gives a single bit for the hit's layer. For example, layer 9 gives 512,
                    // which is then tested against the field-of-view mask.
                    int intersectingMask = LayerMask.GetMask(LayerMask.LayerToName(hit.collider.gameObject.layer));
                    if ((layerFovMask & intersectingMask) == 0)
                        continue;
                    
                    break; // obstacle found
                }
            
                INodeDestroyable destroyable = nr3dCollider.GetNodeRenderer().GetComponent<INodeDestroyable>();
                if (destroyable == null)
                {
                    if (layerFovMask == 0)
                        continue;

                    int intersectingMask = LayerMask.GetMask(LayerMask.LayerToName(hit.collider.gameObject.layer));
                    if ((layerFovMask & intersectingMask) == 0)
                        continue;

                    break; // dont have destroyable script
                }
            
                if (destroyable == item) 
                    continue; // item itself
                
                // Checks the list being rebuilt in this pass, so a node hit through several
                // colliders is added only once.
                bool foundInLastFrame = false;
                foreach (var info in searchTargetInfos)
                {
                    if (info.GetTarget() == destroyable)
                    {
                        foundInLastFrame = true;
                        break;
                    }
                }

                if (foundInLastFrame) 
                    continue;
                
                // Stores the hit point as an offset from the target's center.
                var infoTarget = new TargetDestroyableInfo(item, item.GridNode, destroyable, new List<Vector3> { hit.point - destroyable.GetCenterPosition() });
                infoTarget.SetResearcher(GetBTarget().GetDefaultInfo());
                searchTargetInfos.Add(infoTarget);
                // The node is still on the line, so it is not unselected below.
                searchTargetInfosLastFrame.RemoveWhere(lastFrameDestroyable => lastFrameDestroyable == infoTarget.GetTarget());
            }

            // Nodes that were selected last time but are off the line now.
            foreach (var destroyable in searchTargetInfosLastFrame)
            {
                AppendStep(new StepHUDINodeUnSelect(destroyable)); 
                AppendStep(new StepHUDINodeTextInfoForceHide(destroyable));
            }

            foreach (TargetDestroyableInfo infoTarget in searchTargetInfos)
            {
                AppendStep(new StepHUDINodeSelect(infoTarget.GetTarget()));

                // Damage text is shown only when Initialize found both a target value and a damage
                // type.
                if (targetDamageValue == null || damageType == DamageConstant.DAMAGE_TYPE.NONE) 
                    continue;
                
                ValueRangeInt predictedDamages = infoTarget.GetTarget().GetPredictedDamages(damageType, targetDamageValue);
                var step = new StepHUDINodeTextInfoShow(infoTarget.GetTarget()) 
                    .SetLineDamage(infoTarget.GetTarget().GetPredictedDamagesText(predictedDamages), damageType)
                    .SetDead(infoTarget.GetTarget().GetPredictedDeath(predictedDamages))
                    .SetFriendlyFire(item.GetPlayer().Faction.Compare(infoTarget.GetTarget().GetPlayer().Faction) == Faction.RELATION_TYPE.SAME);
                if (item.IsIgnoringArmor(this.skill, damageType))
                {
                    step.SetLine(ScriptLocalization.HUD.IgnoreArmor, Color.white);
                }
                if (item.GetBreakingArmor(skill, out int from, out int to))
                {
                    step.SetLine(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Break_Armors, new object[] { from, to }), Color.white);
                }
                AppendStep(step);
            }

            // The drawn line ends at the clipped destination, not at the cursor.
            AppendStep(new StepHUDINodeAimTarget(item, origin, destination));
        }

        /// <summary>
        /// Applies the same blocking rules as DrawRay's scan to hits that are already sorted. It
        /// returns the first blocking hit point, or the full-range point along the ray if nothing
        /// blocks. Destroyable nodes never stop it.
        /// </summary>
        Vector3 GetLastPoint(Ray ray, RaycastHit[] hits, int layerMask)
        {
            Vector3 point = ray.GetPoint(GetBTarget().GetDefaultInfo().GetAreaRange().GetRange().Max);
            foreach (RaycastHit hit in hits)
            {
                NodeRenderer3DCollider nr3dCollider = hit.transform.GetComponent<NodeRenderer3DCollider>();
                if (nr3dCollider == null)
                {
                    if (layerMask == 0)
                        continue;

                    int intersectingMask = LayerMask.GetMask(LayerMask.LayerToName(hit.collider.gameObject.layer));
                    if ((layerMask & intersectingMask) == 0)
                        continue;
                    
                    point = hit.point;
                    break; // obstacle found
                }
            
                INodeDestroyable destroyable = nr3dCollider.GetNodeRenderer().GetComponent<INodeDestroyable>();
                if (destroyable == null)
                {
                    if (layerMask == 0)
                        continue;

                    int intersectingMask = LayerMask.GetMask(LayerMask.LayerToName(hit.collider.gameObject.layer));
                    if ((layerMask & intersectingMask) == 0)
                        continue;
                    
                    point = hit.point;
                    break; // obstacle found
                }
            }

            return point;
        }

        void OnLeftClickUpAsButton()
        {
            // An empty line, or an attack that is not executable, only adds an error step.
            if (searchTargetInfos.Count == 0)
            {
                AddStepError();
                return;
            }
            
            if (!skill.GetBehaviourTask().IsAttackExecutable())
            {
                AddStepError();
                return;
            }

            if (searchTargetInfos == null)
            {
                TriggerInput();
                AddStepError();
                return;
            }
            
            FmodExtensions.SafePlayOneShotAttached(Camera.main.gameObject, "event:/UI/M_UI_EnemySelection");
            // The attack runs as a blackbox routine, so it proceeds over frames instead of inside
            // the click handler.
            StartBlackboxRoutine(Attack());
        }

        protected virtual IEnumerator Attack()
        {
            var task = skill.GetBehaviourTask().GetTaskAttackExecute();
            foreach (var info in searchTargetInfos)
            {
                task.AddTargetInfo(info);
            }

            // The execute task is cast to the line variant so it can receive the end point chosen
            // by the latest DrawRay.
            var taskExecute = task as TaskSkillAttackLineThroughtTargetsExecute;
            taskExecute.SetDestination(destination);
            yield return Execute(task);
            // The skill ends only after the attack task has finished.
            yield return Execute(new TaskINodeSkillableSkillEnd(item, skill));
        }

        /// <summary>
        /// Caches the damage data for the previews, and clears any HUD left over from earlier
        /// selections.
        /// </summary>
        IEnumerator ITaskInitializable.Initialize()
        {
            damageType = skill.GetDamageType();
            targetDamageValue = skill.GetFirstTargetValue();
            HideUi();
            yield break;
        }
    }
}
