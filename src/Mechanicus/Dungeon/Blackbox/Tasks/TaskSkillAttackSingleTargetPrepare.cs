/*
 * Lets the player choose one target for a single-target attack skill. Initialization runs a target
 * search from the acting unit, caches each valid target's info by node, and queues HUD steps that
 * show the valid targets, the range grid and the distance to out-of-range targets. While the task
 * is active, hover and select events from the skill input context drive it: hovering shows a
 * predicted-damage panel or a blocked line-of-sight drawing, and selecting starts the attack. The
 * handlers share `search`, `cachedTargetInfos` and `lastNodeDestroyable`, and read `search`
 * without a null check, so it must be set by initialization first.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Inputs;
using ZenveVik.PathFinding;
using ZenveVik.Utils;
using I2.Loc;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Constants;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillAttackSingleTargetPrepare : TaskSkillAttackPrepare, ITaskInitializable
	{
		/// <summary>
		/// The node hovered most recently. The next hover, and `HideUI`, use it to remove that
		/// node's hover, aim and text visuals. It is never reset to null.
		/// </summary>
		private Mechanicus.Dungeon.Entities.INodeDestroyable lastNodeDestroyable;

		private Mechanicus.Dungeon.Helpers.TargetDestroyableSearch search;

		/// <summary>
		/// Maps each valid target node to its search result. A node that is missing from this map
		/// is not a valid target for hovering or selecting.
		/// </summary>
		private readonly Dictionary<Mechanicus.Dungeon.Entities.INodeDestroyable, Mechanicus.Dungeon.Helpers.TargetDestroyableInfo> cachedTargetInfos = new Dictionary<INodeDestroyable, TargetDestroyableInfo>();

		/// <summary>
		/// Set on each selection, and read by `Attack` when it gives the target to the execute
		/// task.
		/// </summary>
		protected Mechanicus.Dungeon.Helpers.TargetDestroyableInfo targetDestroyableInfo;

		private Mechanicus.Data.Constants.DamageConstant.DAMAGE_TYPE damageType;

		/// <summary>
		/// Used for damage prediction on hover. If it is null, no predicted-damage panel is shown.
		/// </summary>
		protected Mechanicus.Dungeon.Data.Skills.SkillBehaviourTargetInfoValue targetDamageValue;

		protected TaskSkillAttackSingleTargetPrepare()
		{
		}

		protected TaskSkillAttackSingleTargetPrepare(Mechanicus.Dungeon.Entities.INodeSkillable nodeSkillable, ISkill skill)
			: base(nodeSkillable, skill)
		{
		}

		/// <summary>
		/// Initialization order: run the subclass hook, read the skill data, then clear the HUD
		/// from any earlier search before `search` is replaced. On a first run `search` is null, so
		/// `HideUI` does nothing.
		/// </summary>
		IEnumerator ITaskInitializable.Initialize()
		{
			Initialize();
			damageType = skill.GetDamageType();
			targetDamageValue = skill.GetFirstTargetValue();
			HideUI();
			// Cleared here because `Dictionary.Add` below throws on a duplicate key. Without this,
			// running the task again would fail.
			cachedTargetInfos.Clear();
			search = new TargetDestroyableSearch(base.item, skill.Get<Mechanicus.Dungeon.Data.Skills.SkillBehaviourTarget>().GetDefaultInfo());
			search.SearchTarget(true);
			// Removes the unit's own cells from the node set that the radius overlay paints.
			foreach (GridNode gridNode in base.item.GetGridNodes())
			{
				search.GetNodes().Remove(gridNode);
			}
			foreach (TargetDestroyableInfo target in search.GetTargets())
			{
				cachedTargetInfos.Add(target.GetTarget(), target);
			}
			ShowMainTargets();
			// When no target is reachable, a tutorial popup is shown and awaited before
			// initialization finishes.
			if (search.GetTargets().Count == 0)
			{
				yield return Execute(new TaskTutorialPopup(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoBattleSelectWeaponAllOutOfRange.messages, SaveManager.Get().dataArk.story.tutoBattleSelectWeaponAllOutOfRange));
			}
		}

		public override IEnumerator Execute()
		{
			yield return base.Execute();
		}

		public override void Activate()
		{
			base.Activate();
			// These handlers are removed in `Deactivate` using the same methods. Each `Activate`
			// has to be paired with a `Deactivate`, otherwise every event reaches a handler more
			// than once.
			InputManager.Get<InputContextControlSkill, InputInterpreterINodeDestroyable>().OnHovered += OnHovered;
			InputManager.Get<InputContextControlSkill, InputInterpreterINodeDestroyable>().OnSelected += OnSelected;
			BlackboxManager.Deactivate(TaskConfig.SUBTASK_TYPE.INTERACT);
		}

		public override void Deactivate()
		{
			base.Deactivate();
			InputManager.Get<InputContextControlSkill, InputInterpreterINodeDestroyable>().OnHovered -= OnHovered;
			InputManager.Get<InputContextControlSkill, InputInterpreterINodeDestroyable>().OnSelected -= OnSelected;
			// Unsubscribes first, so no hover can queue new HUD steps after the cleanup.
			HideUI();
		}

		/// <summary>
		/// Overridable hooks with defaults: an extra setup step, the radius colour, the aim
		/// material, whether targets are highlighted, a custom text panel, whether unavailable
		/// targets are shown, and custom show and hide extras.
		/// </summary>
		protected virtual void Initialize()
		{
		}

		protected virtual Color GetGridNodeRadiusColor()
		{
			return ColorConstant.gridNodeEnemyColor;
		}

		protected virtual Material GetAimMaterial()
		{
			return AssetLibrary.Get<HUDLibrary>().matLineAimTarget;
		}

		protected virtual bool SelectMainTargets()
		{
			return true;
		}

		protected virtual bool OverrideTextInfoDisplay()
		{
			return false;
		}

		protected virtual void TextInfoDisplay(Mechanicus.Dungeon.Entities.INodeDestroyable nodeDestroyable)
		{
		}

		protected virtual bool NeedToShowErrors()
		{
			return true;
		}

		protected virtual void CustomShowMainTarget()
		{
		}

		protected virtual void CustomHideMainTarget()
		{
		}

		/// <summary>
		/// Queues the idle targeting HUD. Blocked line-of-sight targets get nothing here; they are
		/// drawn only while hovered.
		/// </summary>
		private void ShowMainTargets()
		{
			if (search == null)
			{
				return;
			}
			CustomShowMainTarget();
			if (SelectMainTargets())
			{
				foreach (TargetDestroyableInfo target in search.GetTargets())
				{
					AppendStep(new StepHUDINodeSelect(target.GetTarget()));
				}
			}
			AppendStep(new StepHUDGridRadiusNodeShow(search.GetNodes(), delegate(HUDRadiusNode node)
			{
				node.SetColor(GetGridNodeRadiusColor());
			}));
			foreach (Mechanicus.Dungeon.Helpers.ITargetUnavailable<INodeSkillable, INodeDestroyable> unavailableTarget in search.GetUnavailableTargets())
			{
				if (!NeedToShowErrors())
				{
					continue;
				}
				// An out-of-range target shows its distance from the unit's centre, as measured by
				// the battle config.
				if (unavailableTarget is Mechanicus.Dungeon.Helpers.TargetUnavailableOutOfRange<INodeSkillable, INodeDestroyable>)
				{
					AppendStep(new StepHUDINodeDestroyableFOVDistanceShow(unavailableTarget.Target, BattleGameplayConfig.GetDistance(base.item.GetCenterPosition(), unavailableTarget.Target.GetCenterPosition())));
				}
			}
		}

		/// <summary>
		/// Reverses both `ShowMainTargets` and any hover visuals that may remain, across every
		/// target and unavailable entry. This means the cleanup does not depend on which node was
		/// hovered last.
		/// </summary>
		private void HideMainTargets()
		{
			CustomHideMainTarget();
			foreach (TargetDestroyableInfo target in search.GetTargets())
			{
				AppendStep(new StepHUDINodeUnSelect(target.GetTarget()));
				AppendStep(new StepHUDINodeUnAimTarget(target.GetTarget()));
			}
			if (search != null)
			{
				AppendStep(new StepHUDGridRadiusNodeHide(search.GetNodes()));
			}
			foreach (TargetDestroyableInfo target2 in search.GetTargets())
			{
				AppendStep(new StepHUDINodeDestroyableFOVDistanceHide(target2.GetTarget()));
			}
			foreach (Mechanicus.Dungeon.Helpers.ITargetUnavailable<INodeSkillable, INodeDestroyable> unavailableTarget in search.GetUnavailableTargets())
			{
				if (!NeedToShowErrors())
				{
					continue;
				}
				if (unavailableTarget is Mechanicus.Dungeon.Helpers.TargetUnavailableOutOfRange<INodeSkillable, INodeDestroyable>)
				{
					AppendStep(new StepHUDINodeDestroyableFOVDistanceHide(unavailableTarget.Target));
				}
				if (unavailableTarget is Mechanicus.Dungeon.Helpers.TargetUnavailableNoLineOfSight<INodeSkillable, INodeDestroyable>)
				{
					// These ids join the unavailable entry's hash code with a suffix. They must
					// match the ids `OnHovered` uses when it draws, or the lines and marker stay
					// on screen.
					AppendStep(new StepHUDLineHide($"{unavailableTarget.GetHashCode()}StartBlocked"));
					AppendStep(new StepHUDObjectHide($"{unavailableTarget.GetHashCode()}Blocked"));
					AppendStep(new StepHUDLineHide($"{unavailableTarget.GetHashCode()}EndBlocked"));
				}
				if (unavailableTarget is Mechanicus.Dungeon.Helpers.TargetUnavailableOutOfRange<INodeSkillable, INodeDestroyable>)
				{
					AppendStep(new StepHUDINodeTextInfoForceHide(unavailableTarget.Target));
				}
			}
		}

		/// <summary>
		/// Removes the hover visuals, then looks up the node. A null node or an invalid target
		/// queues an error step. Otherwise, if the `CheckError` hook passes, the attack routine
		/// starts.
		/// </summary>
		private void OnSelected(Mechanicus.Dungeon.Entities.INodeDestroyable nodeDestroyable)
		{
			if (nodeDestroyable != null)
			{
				AppendStep(new StepHUDINodeUnHover(nodeDestroyable));
				AppendStep(new StepHUDINodeUnAimTarget(nodeDestroyable));
			}
			targetDestroyableInfo = GetTargetInfo(nodeDestroyable);
			if (targetDestroyableInfo == null)
			{
				AddStepError();
				return;
			}
			// The sound plays before `CheckError`, so it is heard even when the hook rejects the
			// target.
			Camera.main.gameObject.SafePlayOneShotAttached("event:/UI/M_UI_EnemySelection");
			if (CheckError())
			{
				AddStepError();
				return;
			}
			StartBlackboxRoutine(Attack());
		}

		/// <summary>
		/// Subclasses can override this to reject a valid target at selection time.
		/// </summary>
		protected virtual bool CheckError()
		{
			return false;
		}

		private void HideUI()
		{
			if (search == null)
			{
				return;
			}
			HideMainTargets();
			AppendStep(new StepUIMouseInfoHide());
			if (lastNodeDestroyable != null)
			{
				AppendStep(new StepHUDINodeUnHover(lastNodeDestroyable));
				AppendStep(new StepHUDINodeUnAimTarget(lastNodeDestroyable));
				AppendStep(new StepHUDINodeTextInfoForceHide(lastNodeDestroyable));
			}
		}

		/// <summary>
		/// First removes everything drawn for the previously hovered node. It then shows visuals
		/// for the new node only when that node is non-null.
		/// </summary>
		private void OnHovered(Mechanicus.Dungeon.Entities.INodeDestroyable nodeDestroyable)
		{
			if (lastNodeDestroyable != null)
			{
				AppendStep(new StepHUDINodeUnHover(lastNodeDestroyable));
				AppendStep(new StepHUDINodeTextInfoForceHide(lastNodeDestroyable));
				AppendStep(new StepHUDINodeUnAimTarget(lastNodeDestroyable));
				foreach (Mechanicus.Dungeon.Helpers.ITargetUnavailable<INodeSkillable, INodeDestroyable> unavailableTarget in search.GetUnavailableTargets())
				{
					if (!(unavailableTarget.Target == lastNodeDestroyable))
					{
						continue;
					}
					if (unavailableTarget is Mechanicus.Dungeon.Helpers.TargetUnavailableNoLineOfSight<INodeSkillable, INodeDestroyable>)
					{
						AppendStep(new StepHUDLineHide($"{unavailableTarget.GetHashCode()}StartBlocked"));
						AppendStep(new StepHUDObjectHide($"{unavailableTarget.GetHashCode()}Blocked"));
						AppendStep(new StepHUDLineHide($"{unavailableTarget.GetHashCode()}EndBlocked"));
					}
					if (unavailableTarget is Mechanicus.Dungeon.Helpers.TargetUnavailableOutOfRange<INodeSkillable, INodeDestroyable>)
					{
						AppendStep(new StepHUDINodeTextInfoForceHide(unavailableTarget.Target));
					}
				}
			}
			if (nodeDestroyable == null)
			{
				// With no node hovered, `lastNodeDestroyable` keeps the old node. The next hover
				// therefore queues its cleanup steps again.
				return;
			}
			lastNodeDestroyable = nodeDestroyable;
			if (GetTargetInfo(nodeDestroyable) != null)
			{
				AppendStep(new StepHUDINodeHover(nodeDestroyable));
				// A subclass that returns a null material gets hover highlighting with no aim
				// line.
				if (GetAimMaterial() != null)
				{
					AppendStep(new StepHUDINodeAimTarget(nodeDestroyable, base.item.GetCenterPosition(), nodeDestroyable.GetCenterPosition(), 1f, GetAimMaterial()));
				}
				if (OverrideTextInfoDisplay())
				{
					TextInfoDisplay(nodeDestroyable);
				}
				else if (targetDamageValue != null && damageType != DamageConstant.DAMAGE_TYPE.NONE)
				{
					ValueRangeInt predictedDamages = nodeDestroyable.GetPredictedDamages(damageType, targetDamageValue);
					// Flags friendly fire when the relation between the two factions is `SAME`.
					StepHUDINodeTextInfoShow stepHUDINodeTextInfoShow = new StepHUDINodeTextInfoShow(nodeDestroyable).SetLineDamage(nodeDestroyable.GetPredictedDamagesText(predictedDamages), damageType).SetDead(nodeDestroyable.GetPredictedDeath(predictedDamages)).SetFriendlyFire(base.item.GetPlayer().Faction.Compare(nodeDestroyable.GetPlayer().Faction) == Faction.RELATION_TYPE.SAME);
					if (base.item.IsIgnoringArmor(skill, damageType))
					{
						stepHUDINodeTextInfoShow.SetLine(ScriptLocalization.HUD.IgnoreArmor, Color.white);
					}
					if (base.item.GetBreakingArmor(skill, out var force, out var count))
					{
						stepHUDINodeTextInfoShow.SetLine(I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Break_Armors, force, count), Color.white);
					}
					AppendStep(stepHUDINodeTextInfoShow);
				}
			}
			// Runs for any hovered node, valid or not, and looks for matching unavailable entries.
			foreach (Mechanicus.Dungeon.Helpers.ITargetUnavailable<INodeSkillable, INodeDestroyable> unavailableTarget2 in search.GetUnavailableTargets())
			{
				if (!(unavailableTarget2.Target == lastNodeDestroyable))
				{
					continue;
				}
				if (unavailableTarget2 is Mechanicus.Dungeon.Helpers.TargetUnavailableNoLineOfSight<INodeSkillable, INodeDestroyable> nodeBlockedPath2)
				{
					// Draws the blocked shot in two parts: red from the start position to the hit
					// point, a blocked marker at the hit, then blue from the hit to the end
					// position.
					List<Vector3> points = new List<Vector3>
					{
						nodeBlockedPath2.startPosition,
						nodeBlockedPath2.hit.point
					};
					AppendStep(new StepHUDLineDraw($"{unavailableTarget2.GetHashCode()}StartBlocked", points, Color.red, 4f, Vector3.zero, AssetLibrary.Get<HUDLibrary>().matAreaLine));
					AppendStep(new StepHUDObjectShow($"{unavailableTarget2.GetHashCode()}Blocked", AssetLibrary.Get<HUDLibrary>().prefabHUDBlocked, nodeBlockedPath2.hit.point, nodeBlockedPath2.hit.point, Vector3.one));
					points = new List<Vector3>
					{
						nodeBlockedPath2.hit.point,
						nodeBlockedPath2.endPosition
					};
					AppendStep(new StepHUDLineDraw($"{unavailableTarget2.GetHashCode()}EndBlocked", points, Color.blue, 4f, Vector3.zero, AssetLibrary.Get<HUDLibrary>().matAreaLine));
				}
				if (unavailableTarget2 is Mechanicus.Dungeon.Helpers.TargetUnavailableOutOfRange<INodeSkillable, INodeDestroyable>)
				{
					AppendStep(new StepHUDINodeTextInfoShow(unavailableTarget2.Target).SetLine1(I2LocalizationManager.Format(ScriptLocalization.HUD.OutOfRange), Color.white));
				}
			}
		}

		/// <summary>
		/// If the skill's behaviour task cannot execute an attack, control goes to the overridable
		/// `Use`. Otherwise the chosen target is passed to the execute task, which is awaited, and
		/// then the skill is ended.
		/// </summary>
		private IEnumerator Attack()
		{
			SoundLibrary.attached.SafePlayOneShotAttached(skill.GetRefSkill().GetUseSound());
			if (!skill.GetBehaviourTask().IsAttackExecutable())
			{
				yield return Use();
				yield break;
			}
			ITaskNodeSkillableSkillAttack taskAttackExecute = skill.GetBehaviourTask().GetTaskAttackExecute();
			taskAttackExecute.AddTargetInfo(targetDestroyableInfo);
			yield return Execute(taskAttackExecute);
			yield return Execute(new TaskINodeSkillableSkillEnd(base.item, skill));
		}

		/// <summary>
		/// By default this only ends the skill. Subclasses can override it to do something for
		/// skills that have no attack to execute.
		/// </summary>
		protected virtual IEnumerator Use()
		{
			yield return Execute(new TaskINodeSkillableSkillEnd(base.item, skill));
		}

		/// <summary>
		/// Returns null for any node that the search did not list as a valid target.
		/// </summary>
		private TargetDestroyableInfo GetTargetInfo(Mechanicus.Dungeon.Entities.INodeDestroyable nodeDestroyable)
		{
			// TryGetValue throws on a null key, so a null node returns null before the lookup.
			if (nodeDestroyable == null)
			{
				return null;
			}
			cachedTargetInfos.TryGetValue(nodeDestroyable, out var value);
			return value;
		}
	}
}
