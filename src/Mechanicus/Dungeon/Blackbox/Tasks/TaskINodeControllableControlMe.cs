/*
 * Runs a human player's turn for one unit. Initialize clears leftover input handlers. Execute
 * autosaves if the turn manager asked for it, selects the unit and switches input to unit control.
 * It then starts the move, unit-UI, skill-UI, noosphere, skill-core, end-turn and canticle
 * subtasks and shows any tutorial popups that apply. Activate and Deactivate mirror each other:
 * they show or hide the skill and character UI, and they add or remove the same eight input
 * handlers. Those handlers toggle noosphere vision, open the pause menu, or start the
 * skip-tutorial and skip-battle routines.
 */
using System.Collections;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;
using Mechanicus.UI.Window;
using ZenveVik.AssetLibrary;
using ZenveVik.Inputs;
using ZenveVik.Utils.YieldInstruction;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskINodeControllableControlMe : TaskItem<INodeControllable>, ITaskInitializable, ITaskActive
	{
		public TaskINodeControllableControlMe(INodeControllable nodeControllable) : base(nodeControllable)
		{
		}

		/// <summary>
		/// Clears InputEvents and the events of both control contexts before Execute, so handlers
		/// from earlier tasks are not still attached when Activate subscribes its own.
		/// </summary>
		IEnumerator ITaskInitializable.Initialize()
		{
			InputEvents.Clean();
			InputManager.CleanEvents<InputContextControlSkill>();
			InputManager.CleanEvents<InputContextControlUnit>();
			yield break;
		}

		public override IEnumerator Execute()
		{
			// Autosave runs before the unit is selected. It clears needAutosave, so one request
			// produces one save.
			yield return Autosave();
			AddAction(new ActionINodeControllableSelect(item));
			AppendStep(new StepInputContext<InputContextControlUnit>());
			yield return new CustomWaitForNextFrame();
			yield return Execute(new TaskINodeSkillableSkillMovePrepare(item));
			yield return Execute(new TaskUIControl<InputContextControlUnit>(item as INodePlayable));
			yield return Execute(new TaskUIControl<InputContextControlSkill>(item as INodePlayable));
			yield return Execute(new TaskINodeSkillableNoosphereVision(item));
			// The noosphere subtask is started and then deactivated at once. Vision stays off
			// until the toggle input's OnDown reactivates it through EventEnterNoosphere.
			BlackboxManager.Deactivate(TaskConfig.SUBTASK_TYPE.NOOSPHERE);
			yield return Execute(new TaskINodeControllableUiSkillCore(item));
			yield return Execute(new TaskUIEndTurn(item));
			yield return Execute(new TaskUICanticle());
			// The techpriest and troop checks are independent, so each one that holds runs its own
			// popup. Each popup is passed its story entry from the save.
			if (item.IsTechpriest())
				yield return Execute(new TaskTutorialPopup(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoBattleBeginTurnTP.messages, SaveManager.Get().dataArk.story.tutoBattleBeginTurnTP));
			if (item.IsTroop())
				yield return Execute(new TaskTutorialPopup(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoBattleBeginTurnTroop.messages, SaveManager.Get().dataArk.story.tutoBattleBeginTurnTroop));
			// This popup needs a Mechanicus unit with at least one melee aggro at its grid node
			// and at least one enabled ranged attack skill. The scan stops at the first ranged
			// skill it finds.
			if (item.IsMechanicus() && SearchINodeControllableFactory.GetMeleeAggro(item, item.GridNode).Count > 0)
			{
				bool hasRangeSkill = false;
				foreach (ISkill skill in item.GetSkills().GetEnabledSkills())
				{
					if (skill.GetBehaviourType().Is(SkillBehaviourType.TYPE.ATTACK_RANGE))
					{
						hasRangeSkill = true;
						break;
					}
				}

				if (hasRangeSkill)
					yield return Execute(new TaskTutorialPopup(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoBattleAggroInMelee.messages, SaveManager.Get().dataArk.story.tutoBattleAggroInMelee));
			}
			// Skipped once the cognition tutorial is ended. Otherwise it scans enabled skills that
			// have a tactical point cost and ignores unusable skills and costs of zero or less.
			// The popup shows at most once, for the first skill the player can afford. For
			// example, a usable skill costing 2 triggers it only if HasTacticalPoint returns true
			// for 2.
			if (!SaveManager.Get().dataArk.story.tutoBattleBeginTurnCanUseSkillCognition.isEnded)
			{
				foreach (ISkill skill in item.GetSkills().GetEnabledSkillsBehaviours<SkillBehaviourTacticalPointCost>())
				{
					if (!SearchISkillConstraints.Usable(skill))
						continue;
					int cost = skill.Get<SkillBehaviourTacticalPointCost>().GetCost();
					if (cost <= 0)
						continue;
					if (SearchNodePlayerConstraints.HasTacticalPoint(item.GetNodePlayer(), skill.Get<SkillBehaviourTacticalPointCost>().GetCost()))
					{
						yield return Execute(new TaskTutorialPopup(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoBattleBeginTurnCanUseSkillCognition.messages, SaveManager.Get().dataArk.story.tutoBattleBeginTurnCanUseSkillCognition));
						break;
					}
				}
			}
		}

		/// <summary>
		/// Shows and enables the skill and character UI and subscribes the handlers on both the
		/// unit and skill input contexts. Each handler here has a matching unsubscribe in
		/// Deactivate. It also adds the current battle objective's active action.
		/// </summary>
		void ITaskActive.Activate()
		{
			AppendStep(new StepUISkillsShow(item));
			AppendStep(new StepUIControlShow());
			AppendStep(new StepUICharactersEnable());
			AppendStep(new StepUISkillsEnable());
			InputManager.Get<InputContextControlUnit, InputInterpreterToogleNoosphere>().OnDown += EventEnterNoosphere;
			InputManager.Get<InputContextControlUnit, InputInterpreterToogleNoosphere>().OnUp += EventExitNoosphere;
			InputManager.Get<InputContextControlUnit, InputInterpreterUI>().OnBtnMenuClicked += OnBtnMenuClicked;
			InputManager.Get<InputContextControlSkill, InputInterpreterUI>().OnBtnMenuClicked += OnBtnMenuClicked;
			InputManager.Get<InputContextControlUnit, InputInterpreterUI>().OnSkipTutorial += OnSkipTutorial;
			InputManager.Get<InputContextControlSkill, InputInterpreterUI>().OnSkipTutorial += OnSkipTutorial;
			InputManager.Get<InputContextControlUnit, InputInterpreterUI>().OnSkipBattle += OnSkipBattle;
			InputManager.Get<InputContextControlSkill, InputInterpreterUI>().OnSkipBattle += OnSkipBattle;
			AddAction(ObjectiveBattle.GetCurrentActiveAction());
		}

		/// <summary>
		/// Undoes Activate: it hides and disables the UI and end-turn button, removes the same
		/// eight handlers, unselects the unit, switches input to InputContextNone and clears input
		/// events as Initialize does.
		/// </summary>
		void ITaskActive.Deactivate()
		{
			AppendStep(new StepUISkillsHide(0.5f));
			AppendStep(new StepUICharactersDisable());
			AppendStep(new StepUISkillsDisable());
			AppendStep(new StepUIBtnTurnEndDisable());
			InputManager.Get<InputContextControlUnit, InputInterpreterToogleNoosphere>().OnDown -= EventEnterNoosphere;
			InputManager.Get<InputContextControlUnit, InputInterpreterToogleNoosphere>().OnUp -= EventExitNoosphere;
			InputManager.Get<InputContextControlUnit, InputInterpreterUI>().OnBtnMenuClicked -= OnBtnMenuClicked;
			InputManager.Get<InputContextControlSkill, InputInterpreterUI>().OnBtnMenuClicked -= OnBtnMenuClicked;
			InputManager.Get<InputContextControlUnit, InputInterpreterUI>().OnSkipTutorial -= OnSkipTutorial;
			InputManager.Get<InputContextControlSkill, InputInterpreterUI>().OnSkipTutorial -= OnSkipTutorial;
			InputManager.Get<InputContextControlUnit, InputInterpreterUI>().OnSkipBattle -= OnSkipBattle;
			InputManager.Get<InputContextControlSkill, InputInterpreterUI>().OnSkipBattle -= OnSkipBattle;
			AddAction(new ActionINodeControllableUnSelect(item));
			AppendStep(new StepInputContext<InputContextNone>());
			AddAction(ObjectiveBattle.GetCurrentDeactiveAction());
			InputEvents.Clean();
			InputManager.CleanEvents<InputContextControlSkill>();
			InputManager.CleanEvents<InputContextControlUnit>();
		}

		/// <summary>
		/// The work happens on the first advance of the enumerator, which yields nothing.
		/// </summary>
		private IEnumerator Autosave()
		{
			if (BattleManager.TurnManager.needAutosave)
			{
				TaskSaveGame.Autosave();
				BattleManager.TurnManager.needAutosave = false;
			}
			yield break;
		}

		/// <summary>
		/// Ignored while the move-prepare subtask has a move selected. Otherwise it turns off the
		/// interact and skill subtasks, resets the noosphere display values if that subtask exists,
		/// and turns the noosphere on.
		/// </summary>
		private void EventEnterNoosphere()
		{
			var taskSkillMove = BlackboxManager.GetSubTask<TaskINodeSkillableSkillMovePrepare>(false);
			if (taskSkillMove != null && taskSkillMove.hasMoveSelected) return;
			BlackboxManager.Deactivate(TaskConfig.SUBTASK_TYPE.INTERACT);
			BlackboxManager.Deactivate(TaskConfig.SUBTASK_TYPE.SKILL);
			var noosphere = BlackboxManager.GetSubTask<TaskINodeSkillableNoosphereVision>(true);
			noosphere?.ResetDisplayValues();
			BlackboxManager.Activate(TaskConfig.SUBTASK_TYPE.NOOSPHERE);
		}

		/// <summary>
		/// Reverses EventEnterNoosphere under the same guard: noosphere off, interact and skill
		/// back on.
		/// </summary>
		private void EventExitNoosphere()
		{
			var taskSkillMove = BlackboxManager.GetSubTask<TaskINodeSkillableSkillMovePrepare>(false);
			if (taskSkillMove != null && taskSkillMove.hasMoveSelected) return;
			BlackboxManager.Deactivate(TaskConfig.SUBTASK_TYPE.NOOSPHERE);
			BlackboxManager.Activate(TaskConfig.SUBTASK_TYPE.INTERACT);
			BlackboxManager.Activate(TaskConfig.SUBTASK_TYPE.SKILL);
		}

		/// <summary>
		/// Turns the input provider off before the pause window opens, so battle input stops while
		/// the menu is up.
		/// </summary>
		private void OnBtnMenuClicked()
		{
			InputManager.SetProviderActive(false);
			UI.UIManager.windowManager.Open<UIWindowMenuPauseDungeon>();
		}

		/// <summary>
		/// Ignored whenever a dungeon test mode other than NONE is set; skip battle has no such
		/// check.
		/// </summary>
		private void OnSkipTutorial()
		{
			if (DungeonManager.testMod != DungeonManager.TEST_MOD.NONE)
				return;
			// An event handler cannot yield, so the subtask runs through a coroutine started with
			// StartBlackboxRoutine.
			StartBlackboxRoutine(SkipTutorial());
		}

		private IEnumerator SkipTutorial()
		{
			yield return Execute(new TaskSkipTutorial());
		}

		private void OnSkipBattle()
		{
			StartBlackboxRoutine(SkipBattle());
		}

		private IEnumerator SkipBattle()
		{
			yield return Execute(new TaskSkipBattle());
		}
	}
}
