/*
 * Previews and launches a single-target attack whose effect also chains into a cone behind the
 * chosen target. Initialization reads the damage values and runs the main target search, then runs
 * a second cone search from each target found; both results are cached, so hovering only looks
 * them up. Hover events switch the HUD between marking every main target and marking the hovered
 * target plus its cone hits with predicted damage. Selection checks the target, then runs the
 * attack task followed by the skill-end task. All HUD changes are queued with AppendStep, and
 * HideUI removes them on initialization and deactivation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.AssetLibrary;
using ZenveVik.Inputs;
using ZenveVik.PathFinding;
using ZenveVik.Utils;
using ZenveVik.Utils.Decals;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using I2.Loc;
using JetBrains.Annotations;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public abstract class TaskSkillAttackSingleTargetChainConeAreaPrepare : TaskSkillAttackPrepare, ITaskInitializable
	{
		/// <summary>
		/// Last hovered node, kept so the next hover or HideUI can remove the markers it added.
		/// </summary>
		private INodeDestroyable lastNodeDestroyable;
		/// <summary>
		/// Main target search; it stays null until Search runs, and HideUI uses that to skip
		/// teardown.
		/// </summary>
		private TargetDestroyableSearch search;
		/// <summary>
		/// Cone mesh that exists only from its creation in Initialize until HideUI destroys it.
		/// </summary>
		private UnlitConeObject coneShape;
		/// <summary>
		/// Set by SelectTarget; null when the selected node is not among the main search targets.
		/// </summary>
		protected TargetDestroyableInfo targetDestroyableInfo;
		/// <summary>
		/// Guard that stops ShowMainTargets from queuing the same select and highlight steps again
		/// on every hover.
		/// </summary>
		private bool isShowingMainTarget;

		/// <summary>
		/// Main targets keyed by their node, filled by Search; nodes outside the search are
		/// missing.
		/// </summary>
		private readonly Dictionary<INodeDestroyable, TargetDestroyableInfo> cachedTargetInfos = new Dictionary<INodeDestroyable, TargetDestroyableInfo>();
		/// <summary>
		/// One cone search per main target, keyed by the info instance that Search stored rather
		/// than by node.
		/// </summary>
		private readonly Dictionary<TargetDestroyableInfo, TargetDestroyableSearch> cachedTargetInfosChain = new Dictionary<TargetDestroyableInfo, TargetDestroyableSearch>();
		private DamageConstant.DAMAGE_TYPE damageType;
		/// <summary>
		/// Value for the main target's damage preview.
		/// </summary>
		private SkillBehaviourTargetInfoValue targetDamageValue;
		/// <summary>
		/// Value for the preview on each chained target.
		/// </summary>
		private SkillBehaviourTargetInfoValue targetDamageValueChain;

		protected TaskSkillAttackSingleTargetChainConeAreaPrepare() { }

		protected TaskSkillAttackSingleTargetChainConeAreaPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }

		public override IEnumerator Execute()
		{
			yield return base.Execute();
		}

		/// <summary>
		/// The order matters: damage values come first, HideUI runs while search may still be null,
		/// Search fills the caches, and only then can ShowMainTargets read search.
		/// </summary>
		IEnumerator ITaskInitializable.Initialize()
		{
			damageType = skill.GetDamageType();
			targetDamageValue = skill.GetFirstTargetValue();
			targetDamageValueChain = skill.GetSecondTargetValue();

			// A main value of exactly 0 to 0 falls back to the chain value; for example, a first
			// value of 0-0 and a second value of 3-5 makes the main target preview 3-5.
			if (targetDamageValue != null && targetDamageValue.GetValue().Min == 0 && targetDamageValue.GetValue().Max == 0)
			{
				targetDamageValue = targetDamageValueChain;
			}

			// On the first call search is null, so HideUI queues nothing and returns.
			HideUI();
			Search();

			// Parented under the HUD object and hidden until a hovered target has a chain to show.
			coneShape = Object.Instantiate(AssetLibrary.Get<ShapeLibrary>().prefabConeArea, Vector3.zero, Quaternion.identity, HUDManager.HUDWorld.GetHud<HUDObject>().transform);
			coneShape.gameObject.SetActive(false);

			ShowMainTargets();

			yield break;
		}

		public void Search()
		{
			cachedTargetInfos.Clear();

			search = new TargetDestroyableSearch(item, skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
			search.SearchTarget();

			// Removes the caster's own grid nodes from the main search's node collection in place,
			// so the enemy-colored highlight skips the caster's tiles.
			foreach (GridNode gridNode in item.GetGridNodes())
			{
				search.GetNodes().Remove(gridNode);
			}

			foreach (TargetDestroyableInfo target in search.GetTargets())
			{
				cachedTargetInfos.Add(target.GetTarget(), target);

				// Target info index 1, the skill's second target definition, describes the chain
				// cone.
				TargetDestroyableSearch chainSearch = new TargetDestroyableSearch(item, skill.Get<SkillBehaviourTarget>().GetInfo(1));
				chainSearch.SetDisableAggroMelee();

				// Unless a subclass overrides ChainOnTheMainTarget, the main target is excluded
				// from its own cone.
				if (!ChainOnTheMainTarget())
				{
					chainSearch.AddExcludedTarget(target.GetTarget());
				}

				// Moves the search origin from the caster's node to the target's center.
				chainSearch.SetOriginNodeToNull();
				chainSearch.SetOrigin(target.GetTarget().GetCenterPosition());
				// The look-at point is the target plus the caster-to-target vector; for example, a
				// caster at (0,0,0) and a target at (2,0,0) give (4,0,0), so the cone opens away
				// from the caster.
				chainSearch.SetLookAt((target.GetTarget().GetCenterPosition() + target.GetTarget().GetCenterPosition()) - item.GetCenterPosition());
				chainSearch.SearchTarget();

				cachedTargetInfosChain.Add(target, chainSearch);
			}
		}

		/// <summary>
		/// Returning true keeps the main target inside its cone and also suppresses the separate
		/// main-target damage preview in OnHovered.
		/// </summary>
		protected virtual bool ChainOnTheMainTarget()
		{
			return false;
		}

		/// <summary>
		/// Hover and select events drive this task while it is active, and the interact subtask is
		/// switched off meanwhile.
		/// </summary>
		public override void Activate()
		{
			base.Activate();

			InputManager.Get<InputContextControlSkill, InputInterpreterINodeDestroyable>().OnHovered += OnHovered;
			InputManager.Get<InputContextControlSkill, InputInterpreterINodeDestroyable>().OnSelected += OnSelected;

			BlackboxManager.Deactivate(TaskConfig.SUBTASK_TYPE.INTERACT);
		}

		/// <summary>
		/// Unsubscribes exactly the handlers that Activate added, then removes all HUD it queued.
		/// </summary>
		public override void Deactivate()
		{
			base.Deactivate();

			InputManager.Get<InputContextControlSkill, InputInterpreterINodeDestroyable>().OnHovered -= OnHovered;
			InputManager.Get<InputContextControlSkill, InputInterpreterINodeDestroyable>().OnSelected -= OnSelected;

			HideUI();
		}

		/// <summary>
		/// Marks every main target, paints the search nodes in the enemy color, and shows the
		/// distance for out-of-range targets.
		/// </summary>
		private void ShowMainTargets()
		{
			if (isShowingMainTarget)
			{
				return;
			}

			isShowingMainTarget = true;

			foreach (TargetDestroyableInfo target in search.GetTargets())
			{
				AppendStep(new StepHUDINodeSelect(target.GetTarget()));
			}

			if (search != null)
			{
				AppendStep(new StepHUDGridRadiusNodeShow(search.GetNodes(), node => { node.SetColor(ColorConstant.gridNodeEnemyColor); }));
			}

			foreach (ITargetUnavailable<INodeSkillable, INodeDestroyable> targetUnavailable in search.GetUnavailableTargets())
			{
				if (targetUnavailable is TargetUnavailableOutOfRange<INodeSkillable, INodeDestroyable> tuOoR)
				{
					// The distance shown is measured between the caster's center and the target's
					// center.
					AppendStep(new StepHUDINodeDestroyableFOVDistanceShow(targetUnavailable.Target, BattleGameplayConfig.GetDistance(item.GetCenterPosition(), targetUnavailable.Target.GetCenterPosition())));
				}
			}
		}

		/// <summary>
		/// Reverses ShowMainTargets and clears any leftover no-line-of-sight and out-of-range
		/// visuals; resetting the flag lets the next ShowMainTargets redraw.
		/// </summary>
		private void HideMainTargets()
		{
			isShowingMainTarget = false;
			AppendStep(new StepHUDINodeUnAimTarget(item));

			foreach (TargetDestroyableInfo target in search.GetTargets())
			{
				AppendStep(new StepHUDINodeUnSelect(target.GetTarget()));
				AppendStep(new StepHUDINodeUnAimTarget(target.GetTarget()));
			}

			if (search != null)
			{
				AppendStep(new StepHUDGridRadiusNodeHide(search.GetNodes()));
			}

			foreach (TargetDestroyableInfo target in search.GetTargets())
			{
				AppendStep(new StepHUDINodeDestroyableFOVDistanceHide(target.GetTarget()));
			}

			foreach (ITargetUnavailable<INodeSkillable, INodeDestroyable> targetUnavailable in search.GetUnavailableTargets())
			{
				if (targetUnavailable is TargetUnavailableOutOfRange<INodeSkillable, INodeDestroyable> tuOoR)
				{
					AppendStep(new StepHUDINodeDestroyableFOVDistanceHide(targetUnavailable.Target));
				}

				if (targetUnavailable is TargetUnavailableNoLineOfSight<INodeSkillable, INodeDestroyable> tuNoLos)
				{
					// These ids, built from the entry's hash code plus a suffix, must match the
					// ids used when OnHovered draws them.
					AppendStep(new StepHUDLineHide(targetUnavailable.GetHashCode() + "StartBlocked"));
					AppendStep(new StepHUDObjectHide(targetUnavailable.GetHashCode() + "Blocked"));
					AppendStep(new StepHUDLineHide(targetUnavailable.GetHashCode() + "EndBlocked"));
				}

				if (targetUnavailable is TargetUnavailableOutOfRange<INodeSkillable, INodeDestroyable> oor)
				{
					AppendStep(new StepHUDINodeTextInfoForceHide(targetUnavailable.Target));
				}
			}
		}

		/// <summary>
		/// Clears the clicked node's hover markers, resolves its target info, and queues an error
		/// step for a non-target or a non-executable attack; otherwise it plays the selection sound
		/// and starts Attack.
		/// </summary>
		private void OnSelected(INodeDestroyable nodeDestroyable)
		{
			if (nodeDestroyable != null)
			{
				AppendStep(new StepHUDINodeUnHover(nodeDestroyable));
				AppendStep(new StepHUDINodeUnAimTarget(nodeDestroyable));
			}

			// A null node resolves to null info, so clicking empty space ends in the error step.
			SelectTarget(nodeDestroyable);

			if (targetDestroyableInfo == null)
			{
				AddStepError();
				return;
			}

			if (!skill.GetBehaviourTask().IsAttackExecutable())
			{
				AddStepError();
				return;
			}

			Camera.main.gameObject.SafePlayOneShotAttached("event:/UI/M_UI_EnemySelection");
			StartBlackboxRoutine(Attack());
		}

		/// <summary>
		/// Any node outside the main search leaves targetDestroyableInfo null.
		/// </summary>
		public void SelectTarget(INodeDestroyable nodeDestroyable)
		{
			targetDestroyableInfo = GetTargetInfo(nodeDestroyable);
		}

		private void HideUI()
		{
			if (search == null)
			{
				return;
			}

			AppendStep(new StepUIMouseInfoHide());
			HideMainTargets();

			// Every cached chain is hidden, because any of them may be showing.
			foreach (TargetDestroyableSearch targetSearchChain in cachedTargetInfosChain.Values)
			{
				HideAreaChain(targetSearchChain);
			}

			AppendStep(new StepHUDINodeUnAimTarget(item));

			if (lastNodeDestroyable != null)
			{
				AppendStep(new StepHUDINodeUnHover(lastNodeDestroyable));
				AppendStep(new StepHUDINodeUnAimTarget(lastNodeDestroyable));
				AppendStep(new StepHUDINodeTextInfoForceHide(lastNodeDestroyable));
			}

			// The cone is destroyed and nulled, so it exists only between Initialize and the next
			// HideUI.
			if (coneShape != null)
			{
				Object.Destroy(coneShape.gameObject);
				coneShape = null;
			}
		}

		/// <summary>
		/// Undoes the previous hover, shows the main targets again, then for a hovered main target
		/// replaces that view with the focused target and its chain; a null node means the pointer
		/// left all nodes.
		/// </summary>
		private void OnHovered(INodeDestroyable nodeDestroyable)
		{
			if (lastNodeDestroyable != null)
			{
				AppendStep(new StepHUDINodeUnAimTarget(item));
				AppendStep(new StepHUDINodeUnHover(lastNodeDestroyable));
				AppendStep(new StepHUDINodeUnSelect(lastNodeDestroyable));
				AppendStep(new StepHUDINodeUnAimTarget(lastNodeDestroyable));
				AppendStep(new StepHUDINodeTextInfoForceHide(lastNodeDestroyable));

				TargetDestroyableInfo target = GetTargetInfo(lastNodeDestroyable);

				if (target != null)
				{
					HideAreaChain(GetTargetSearchChain(target));
				}

				// Remove Unavailable target result
				foreach (ITargetUnavailable<INodeSkillable, INodeDestroyable> targetUnavailable in search.GetUnavailableTargets())
				{
					if (targetUnavailable.Target != lastNodeDestroyable)
					{
						continue;
					}

					if (targetUnavailable is TargetUnavailableNoLineOfSight<INodeSkillable, INodeDestroyable> tuNoLos)
					{
						AppendStep(new StepHUDLineHide(targetUnavailable.GetHashCode() + "StartBlocked"));
						AppendStep(new StepHUDObjectHide(targetUnavailable.GetHashCode() + "Blocked"));
						AppendStep(new StepHUDLineHide(targetUnavailable.GetHashCode() + "EndBlocked"));
					}

					if (targetUnavailable is TargetUnavailableOutOfRange<INodeSkillable, INodeDestroyable> oor)
					{
						AppendStep(new StepHUDINodeTextInfoForceHide(targetUnavailable.Target));
					}
				}
			}

			// Because of the isShowingMainTarget guard, this does nothing when the overview is
			// still shown, for example after hovering a non-target.
			ShowMainTargets();

			// Stored before the null check, so a null hover also clears the record.
			lastNodeDestroyable = nodeDestroyable;

			if (nodeDestroyable == null)
			{
				return;
			}

			// For a hovered unavailable target, no line of sight draws a red line from the start
			// to the hit point, a blocked marker at the hit point, and a blue line from the hit
			// point to the end.
			foreach (ITargetUnavailable<INodeSkillable, INodeDestroyable> targetUnavailable in search.GetUnavailableTargets())
			{
				if (targetUnavailable.Target != lastNodeDestroyable)
				{
					continue;
				}

				if (targetUnavailable is TargetUnavailableNoLineOfSight<INodeSkillable, INodeDestroyable> tuNoLos)
				{
					string id = targetUnavailable.GetHashCode() + "StartBlocked";

					AppendStep(new StepHUDLineDraw(id, new List<Vector3> { tuNoLos.startPosition, tuNoLos.hit.point }, Color.red, 4, Vector3.zero, AssetLibrary.Get<HUDLibrary>().matAreaLine));
					AppendStep(new StepHUDObjectShow(targetUnavailable.GetHashCode() + "Blocked", AssetLibrary.Get<HUDLibrary>().prefabHUDBlocked, tuNoLos.hit.point, tuNoLos.hit.point, Vector3.one));

					id = targetUnavailable.GetHashCode() + "EndBlocked";
					AppendStep(new StepHUDLineDraw(id, new List<Vector3> { tuNoLos.hit.point, tuNoLos.endPosition }, Color.blue, 4, Vector3.zero, AssetLibrary.Get<HUDLibrary>().matAreaLine));

				}

				if (targetUnavailable is TargetUnavailableOutOfRange<INodeSkillable, INodeDestroyable> oor)
				{
					AppendStep(new StepHUDINodeTextInfoShow(targetUnavailable.Target, -1).SetLine1(I2LocalizationManager.Format(ScriptLocalization.HUD.OutOfRange), Color.white));
				}
			}


			// Unavailable or unknown nodes stop here and leave the main overview in place.
			TargetDestroyableInfo targetInfo = GetTargetInfo(nodeDestroyable);

			if (targetInfo == null)
			{
				return;
			}

			// Hides the overview so that only the hovered target and its chain stay marked.
			HideMainTargets();

			if (targetInfo != null)
			{
				AppendStep(new StepHUDINodeHover(nodeDestroyable));
				AppendStep(new StepHUDINodeSelect(nodeDestroyable));
				AppendStep(new StepHUDINodeAimTarget(item, item.GetCenterPosition(), targetInfo.GetTarget().GetCenterPosition()));

				// The main-target damage preview needs the main target to be outside the chain, a
				// damage value, and a damage type other than NONE.
				if (!ChainOnTheMainTarget() && targetDamageValue != null && damageType != DamageConstant.DAMAGE_TYPE.NONE)
				{
					ValueRangeInt predictedDamages = nodeDestroyable.GetPredictedDamages(damageType, targetDamageValue);

					StepHUDINodeTextInfoShow stat = new StepHUDINodeTextInfoShow(nodeDestroyable, -1)
													.SetLineDamage(nodeDestroyable.GetPredictedDamagesText(predictedDamages), damageType)
													.SetDead(nodeDestroyable.GetPredictedDeath(predictedDamages))
													.SetFriendlyFire(item.GetPlayer().Faction.Compare(nodeDestroyable.GetPlayer().Faction) == Faction.RELATION_TYPE.SAME);

					if (item.IsIgnoringArmor(skill, damageType))
					{
						stat.SetLine(ScriptLocalization.HUD.IgnoreArmor, Color.white);
					}

					if (item.GetBreakingArmor(skill, out int breakingArmor, out int breakingArmorMax))
					{
						stat.SetLine(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Break_Armors, breakingArmor, breakingArmorMax), Color.white);
					}

					AppendStep(stat);
				}

				ShowAreaChain(targetInfo);
			}
		}

		/// <summary>
		/// Marks and aims each cone target from the main target's center with a damage preview,
		/// paints the cone nodes, then places and sizes the cone mesh from the second target
		/// definition.
		/// </summary>
		private void ShowAreaChain(TargetDestroyableInfo mainTarget)
		{
			TargetDestroyableSearch chainSearch = GetTargetSearchChain(mainTarget);

			if (chainSearch == null)
			{
				return;
			}

			foreach (TargetDestroyableInfo target in chainSearch.GetTargets())
			{
				AppendStep(new StepHUDINodeSelect(target.GetTarget()));
				AppendStep(new StepHUDINodeAimTarget(target.GetTarget(), mainTarget.GetTarget().GetCenterPosition(), target.GetTarget().GetCenterPosition()));

				if (targetDamageValueChain != null && damageType != DamageConstant.DAMAGE_TYPE.NONE)
				{
					ValueRangeInt predictedDamages = target.GetTarget().GetPredictedDamages(damageType, targetDamageValueChain);

					StepHUDINodeTextInfoShow stat = new StepHUDINodeTextInfoShow(target.GetTarget(), -1)
													.SetLineDamage(target.GetTarget().GetPredictedDamagesText(predictedDamages), damageType)
													.SetDead(target.GetTarget().GetPredictedDeath(predictedDamages))
													.SetFriendlyFire(item.GetPlayer().Faction.Compare(target.GetTarget().GetPlayer().Faction) == Faction.RELATION_TYPE.SAME);

					if (item.IsIgnoringArmor(skill, damageType))
					{
						stat.SetLine(ScriptLocalization.HUD.IgnoreArmor, Color.white);
					}

					if (item.GetBreakingArmor(skill, out int breakingArmor, out int breakingArmorMax))
					{
						stat.SetLine(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Break_Armors, breakingArmor, breakingArmorMax), Color.white);
					}

					AppendStep(stat);
				}
			}

			AppendStep(new StepHUDGridRadiusNodeShow(chainSearch.GetNodes(), node => { node.SetColor(ColorConstant.gridNodeEnemyColor); }));

			coneShape.gameObject.SetActive(true);
			coneShape.transform.position = chainSearch.GetOrigin();
			coneShape.transform.LookAt(chainSearch.GetLookAt(), Vector3.up);
			// After LookAt, the yaw is turned by -90 degrees, which aligns the prefab's cone axis
			// with the look direction.
			coneShape.transform.localEulerAngles = new Vector3(coneShape.transform.localEulerAngles.x, coneShape.transform.localEulerAngles.y - 90, coneShape.transform.localEulerAngles.z);

			// The as cast gives a cone only when the second target definition's area is an
			// AreaRangeCone.
			AreaRangeCone areaRangeCone = skill.Get<SkillBehaviourTarget>().GetInfo(1).GetAreaRange() as AreaRangeCone;

			coneShape.SetAngle(areaRangeCone.GetAngle());

			if (areaRangeCone.HasYConstraint())
			{
				// The height is the span of the Y constraint, for example Min -1 and Max 3 give 4;
				// without a constraint it is 10.
				coneShape.SetHeight(areaRangeCone.GetYConstraint().Max - areaRangeCone.GetYConstraint().Min);
			}
			else
			{
				coneShape.SetHeight(10);
			}

			// The length is twice the maximum range, so a maximum range of 5 gives a length of 10.
			coneShape.SetLength(areaRangeCone.GetRange().Max * 2);
		}

		/// <summary>
		/// Null chains are skipped; otherwise the markers of every chained target and the cone mesh
		/// are hidden.
		/// </summary>
		private void HideAreaChain(TargetDestroyableSearch chainSearch)
		{
			if (chainSearch == null)
			{
				return;
			}

			AppendStep(new StepHUDGridRadiusNodeHide(chainSearch.GetNodes()));

			foreach (TargetDestroyableInfo target in chainSearch.GetTargets())
			{
				AppendStep(new StepHUDINodeUnSelect(target.GetTarget()));
				AppendStep(new StepHUDINodeDestroyableFOVDistanceHide(target.GetTarget()));
				AppendStep(new StepHUDINodeUnAimTarget(target.GetTarget()));
				AppendStep(new StepHUDINodeTextInfoForceHide(target.GetTarget()));
			}

			coneShape.gameObject.SetActive(false);
		}

		/// <summary>
		/// Runs the attack task to completion before the skill-end task.
		/// </summary>
		private IEnumerator Attack()
		{
			ITaskNodeSkillableSkillAttack task = GetTask(skill);
			yield return Execute(task);
			yield return Execute(new TaskINodeSkillableSkillEnd(item, skill));
		}

		/// <summary>
		/// Builds the skill's execute task, adds every attackable target, then lets AddTaskInfo
		/// attach extra data.
		/// </summary>
		public ITaskNodeSkillableSkillAttack GetTask(ISkill skillAttackExecutable)
		{
			ITaskNodeSkillableSkillAttack task = skillAttackExecutable.GetBehaviourTask().GetTaskAttackExecute();

			foreach (TargetDestroyableInfo targetDestroyableInfo in GetAttackableTargets())
			{
				task.AddTargetInfo(targetDestroyableInfo);
			}

			AddTaskInfo(task);

			return task;
		}

		/// <summary>
		/// Expects the execute task to be a TaskSkillAttackSingleTargetChainConeAreaExecute and
		/// gives it the cone search of the selected target.
		/// </summary>
		protected virtual void AddTaskInfo(ITaskNodeSkillableSkillAttack task)
		{
			TaskSkillAttackSingleTargetChainConeAreaExecute attackTask = task as TaskSkillAttackSingleTargetChainConeAreaExecute;
			attackTask.SetSearch(GetTargetSearchChain(targetDestroyableInfo));
		}

		/// <summary>
		/// Yields the selected target first, then its chain targets; skipping the main target's
		/// node keeps it from being added twice when ChainOnTheMainTarget is true.
		/// </summary>
		protected virtual IEnumerable<TargetDestroyableInfo> GetAttackableTargets()
		{
			yield return targetDestroyableInfo;

			TargetDestroyableSearch chainSearch = GetTargetSearchChain(targetDestroyableInfo);

			if (chainSearch == null)
			{
				yield break;
			}

			foreach (TargetDestroyableInfo targetChained in chainSearch.GetTargets())
			{
				if (targetChained.GetTarget() == targetDestroyableInfo.GetTarget())
				{
					continue;
				}

				yield return targetChained;
			}
		}

		/// <summary>
		/// Returns null for a null node or for a node that is not among the cached main targets.
		/// </summary>
		[CanBeNull]
		private TargetDestroyableInfo GetTargetInfo(INodeDestroyable nodeDestroyable)
		{
			if (nodeDestroyable == null)
			{
				return null;
			}

			cachedTargetInfos.TryGetValue(nodeDestroyable, out TargetDestroyableInfo cachedInfo);
			return cachedInfo;
		}

		/// <summary>
		/// The lookup matches only info instances that Search created, so other instances return
		/// null.
		/// </summary>
		protected TargetDestroyableSearch GetTargetSearchChain(TargetDestroyableInfo targetInfo)
		{
			if (targetInfo == null)
			{
				return null;
			}

			cachedTargetInfosChain.TryGetValue(targetInfo, out TargetDestroyableSearch cachedInfo);
			return cachedInfo;
		}
	}
}
