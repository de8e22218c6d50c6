/*
 * Drives the skill bar of one controllable unit and the highlighting of units hovered on the turn
 * timeline. Execute loads two highlight effects and hides them. Activate then attaches the same
 * handlers to both the unit-control and the skill-control input contexts, and Deactivate detaches
 * them. The handlers mostly queue timeline steps through AppendStep, and they start prepare,
 * execute or default control tasks through StartBlackboxRoutine. The hover handlers use the effect
 * fields that Execute assigns. The last selection sound is static, so it is shared by every
 * instance of this class.
 */
using UnityEngine;
using Pathfinding;
using System.Collections;
using System.Collections.Generic;
using ZenveVik.Inputs;
using ZenveVik.Utils.Fmod;
using System;
using System.Linq;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Skills;


#region Mechanicus.Dungeon.Blackbox.Tasks.TaskINodeControllableUiSkillCore
namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	/// <summary>
	/// UI sub-task attached to the controlled unit (this.item) that turns skill-button clicks and
	/// hovers into blackbox tasks and queued UI steps.
	/// </summary>
	public class TaskINodeControllableUiSkillCore : TaskINodeControllableUiSkill, ITaskSubMultiple, ITaskSub, ITask, ITaskActive
	{
		public TaskINodeControllableUiSkillCore(Entities.INodeControllable nodeControllable) : base(nodeControllable)
		{
		}

		//
		// Static Fields
		//
		private static FmodEventInstance lastPreparedSound;

		//
		// Fields
		//
		private Action<Data.Skills.ISkill> onPrepared;

		/// <summary>
		/// When set, OnCancel calls this instead of playing the cancel sound and returning to the
		/// default control task.
		/// </summary>
		private Action onCancel;

		/// <summary>
		/// Unit whose highlight and HUD are shown now, or null when nothing is highlighted;
		/// TurnEntityUnHover reads it to know what to hide.
		/// </summary>
		private Entities.INodeControllable lastNodeTurnEntityHover;

		/// <summary>
		/// Highlight placed on hovered units for which IsNecron() is true.
		/// </summary>
		private Vfxs.VFX vfxTurnEntityHoverRed;

		/// <summary>
		/// Highlight placed on every other hovered unit.
		/// </summary>
		private Vfxs.VFX vfxTurnEntityHoverBlue;

		//
		// Methods
		//
		public override IEnumerator Execute()
		{
			// Both effects are created once here and start hidden; the hover methods only move,
			// scale and show or hide them.
			this.vfxTurnEntityHoverRed = Vfxs.VFXManager.Get<Vfxs.VFX>(ZenveVik.AssetLibrary.AssetLibrary.Get<Data.Libraries.VFXLibrary>().highlightGridNodeRed);
			this.vfxTurnEntityHoverRed.gameObject.SetActive(false);

			this.vfxTurnEntityHoverBlue = Vfxs.VFXManager.Get<Vfxs.VFX>(ZenveVik.AssetLibrary.AssetLibrary.Get<Data.Libraries.VFXLibrary>().highlightGridNodeBlue);
			this.vfxTurnEntityHoverBlue.gameObject.SetActive(false);

			yield break;
		}

		/// <summary>
		/// Returns this so it can be chained after construction. A non-null onPrepared takes over
		/// the whole prepare click, including the error feedback for buttons that are not
		/// interactable.
		/// </summary>
		public TaskINodeControllableUiSkillCore SetCallbacks(Action<Data.Skills.ISkill> onPrepared, Action onCancel)
		{
			this.onPrepared = onPrepared;
			this.onCancel = onCancel;
			return this;
		}

		/// <summary>
		/// Every handler is added to both input contexts, so the bar acts the same whichever
		/// context is current. Deactivate must remove each one in the same way, or a later
		/// activation would add a second copy and the handler would run twice.
		/// </summary>
		void ITaskActive.Activate()
		{
			InputManager.Get<Input.InputContextControlUnit, Input.InputInterpreterUINodeControllableAction>().OnTimelineTurnEntityPointerEnter += this.OnTimelineTurnEntityPointerEnter;
			InputManager.Get<Input.InputContextControlUnit, Input.InputInterpreterUINodeControllableAction>().OnTimelineTurnEntityPointerExit += this.OnTimelineTurnEntityPointerExit;

			InputManager.Get<Input.InputContextControlUnit, Input.InputInterpreterUINodeControllableAction>().OnBtnSkillPointerEnter += this.OnBtnSkillPointerEnter;
			InputManager.Get<Input.InputContextControlUnit, Input.InputInterpreterUINodeControllableAction>().OnBtnSkillPointerExit += this.OnBtnSkillPointerExit;
			InputManager.Get<Input.InputContextControlUnit, Input.InputInterpreterUINodeControllableAction>().OnBtnSkillPrepareClicked += this.OnBtnSkillPrepareClicked;
			InputManager.Get<Input.InputContextControlUnit, Input.InputInterpreterUINodeControllableAction>().OnBtnSkillExecuteClicked += this.OnBtnSkillExecuteClicked;
			InputManager.Get<Input.InputContextControlUnit, Input.InputInterpreterUINodeControllableAction>().OnActionSkill += this.OnActionSkill;
			InputManager.Get<Input.InputContextControlUnit, Input.InputInterpreterUINodeControllableAction>().OnCancel += this.OnCancel;


			InputManager.Get<Input.InputContextControlSkill, Input.InputInterpreterUINodeControllableAction>().OnTimelineTurnEntityPointerEnter += this.OnTimelineTurnEntityPointerEnter;
			InputManager.Get<Input.InputContextControlSkill, Input.InputInterpreterUINodeControllableAction>().OnTimelineTurnEntityPointerExit += this.OnTimelineTurnEntityPointerExit;

			InputManager.Get<Input.InputContextControlSkill, Input.InputInterpreterUINodeControllableAction>().OnBtnSkillPointerEnter += this.OnBtnSkillPointerEnter;
			InputManager.Get<Input.InputContextControlSkill, Input.InputInterpreterUINodeControllableAction>().OnBtnSkillPointerExit += this.OnBtnSkillPointerExit;
			InputManager.Get<Input.InputContextControlSkill, Input.InputInterpreterUINodeControllableAction>().OnBtnSkillPrepareClicked += this.OnBtnSkillPrepareClicked;
			InputManager.Get<Input.InputContextControlSkill, Input.InputInterpreterUINodeControllableAction>().OnBtnSkillExecuteClicked += this.OnBtnSkillExecuteClicked;
			InputManager.Get<Input.InputContextControlSkill, Input.InputInterpreterUINodeControllableAction>().OnActionSkill += this.OnActionSkill;
			InputManager.Get<Input.InputContextControlSkill, Input.InputInterpreterUINodeControllableAction>().OnCancel += this.OnCancel;

			// Only in the first tutorial fight do the executable skills start shining; Deactivate
			// stops them under the same check.
			if(Data.Level.BattleManager.room.roomData == ZenveVik.AssetLibrary.AssetLibrary.Get<Mechanicus.Data.Libraries.StoryLibrary>().tutorialFirstFight)
				this.AppendStep(new Timelines.StepUISkillsStartShining(this.item.GetExecutableSkills().ToList()));

			// The skill buttons are refreshed on every activation.
			this.AppendStep(new Timelines.StepUISkillsRefreshSkills());
		}

		void ITaskActive.Deactivate()
		{
			InputManager.Get<Input.InputContextControlUnit, Input.InputInterpreterUINodeControllableAction>().OnTimelineTurnEntityPointerEnter -= this.OnTimelineTurnEntityPointerEnter;
			InputManager.Get<Input.InputContextControlUnit, Input.InputInterpreterUINodeControllableAction>().OnTimelineTurnEntityPointerExit -= this.OnTimelineTurnEntityPointerExit;

			InputManager.Get<Input.InputContextControlUnit, Input.InputInterpreterUINodeControllableAction>().OnBtnSkillPointerEnter -= this.OnBtnSkillPointerEnter;
			InputManager.Get<Input.InputContextControlUnit, Input.InputInterpreterUINodeControllableAction>().OnBtnSkillPointerExit -= this.OnBtnSkillPointerExit;
			InputManager.Get<Input.InputContextControlUnit, Input.InputInterpreterUINodeControllableAction>().OnBtnSkillPrepareClicked -= this.OnBtnSkillPrepareClicked;
			InputManager.Get<Input.InputContextControlUnit, Input.InputInterpreterUINodeControllableAction>().OnBtnSkillExecuteClicked -= this.OnBtnSkillExecuteClicked;
			InputManager.Get<Input.InputContextControlUnit, Input.InputInterpreterUINodeControllableAction>().OnActionSkill -= this.OnActionSkill;
			InputManager.Get<Input.InputContextControlUnit, Input.InputInterpreterUINodeControllableAction>().OnCancel -= this.OnCancel;


			InputManager.Get<Input.InputContextControlSkill, Input.InputInterpreterUINodeControllableAction>().OnTimelineTurnEntityPointerEnter -= this.OnTimelineTurnEntityPointerEnter;
			InputManager.Get<Input.InputContextControlSkill, Input.InputInterpreterUINodeControllableAction>().OnTimelineTurnEntityPointerExit -= this.OnTimelineTurnEntityPointerExit;

			InputManager.Get<Input.InputContextControlSkill, Input.InputInterpreterUINodeControllableAction>().OnBtnSkillPointerEnter -= this.OnBtnSkillPointerEnter;
			InputManager.Get<Input.InputContextControlSkill, Input.InputInterpreterUINodeControllableAction>().OnBtnSkillPointerExit -= this.OnBtnSkillPointerExit;
			InputManager.Get<Input.InputContextControlSkill, Input.InputInterpreterUINodeControllableAction>().OnBtnSkillPrepareClicked -= this.OnBtnSkillPrepareClicked;
			InputManager.Get<Input.InputContextControlSkill, Input.InputInterpreterUINodeControllableAction>().OnBtnSkillExecuteClicked -= this.OnBtnSkillExecuteClicked;
			InputManager.Get<Input.InputContextControlSkill, Input.InputInterpreterUINodeControllableAction>().OnActionSkill -= this.OnActionSkill;
			InputManager.Get<Input.InputContextControlSkill, Input.InputInterpreterUINodeControllableAction>().OnCancel -= this.OnCancel;

			// Hides the skill info and clears any hover highlight, so nothing stays on screen
			// after the handlers are detached.
			this.AppendStep(new Timelines.StepUISkillInfoHide());
			this.TurnEntityUnHover();

			if(Data.Level.BattleManager.room.roomData == ZenveVik.AssetLibrary.AssetLibrary.Get<Mechanicus.Data.Libraries.StoryLibrary>().tutorialFirstFight)
				this.AppendStep(new Timelines.StepUISkillsStopShining());
		}

		/// <summary>
		/// Reports this task as a UI sub-task, which keeps it apart from the SKILL sub-tasks that
		/// HasSkillActivated and TryPlayCancelSfx scan.
		/// </summary>
		Config.TaskConfig.SUBTASK_TYPE ITaskSub.GetSubTaskType()
		{
			return Config.TaskConfig.SUBTASK_TYPE.UI;
		}

		/// <summary>
		/// Every branch inside the loop returns, so only the first SKILL sub-task is looked at. It
		/// yields that task's skill, or null if the first task is a move prepare or is not an
		/// ITaskNodeSkillableSkill. A null or empty list also gives null.
		/// </summary>
		private Data.Skills.ISkill HasSkillActivated()
		{
			List<ITaskSub> subTasks = BlackboxManager.GetSubTasks(Config.TaskConfig.SUBTASK_TYPE.SKILL);
			if(subTasks != null)
			{
				foreach(ITaskSub task in subTasks)
				{
					if(task is TaskINodeSkillableSkillMovePrepare)
					{
						return null;
					}

					ITaskNodeSkillableSkill taskSkill = task as ITaskNodeSkillableSkill;

					if(taskSkill != null)
					{
						return taskSkill.GetSkill();
					}
					else
					{
						return null;
					}
				}
			}
			
			return null;
		}

		/// <summary>
		/// Only timeline entries that are TurnEntityControllable with a node get a highlight; other
		/// entries are ignored.
		/// </summary>
		private void OnTimelineTurnEntityPointerEnter(ITurnEntity turnEntity)
		{
			TurnEntityControllable turnEntityControllable = turnEntity as TurnEntityControllable;
			if(turnEntityControllable == null)
				return;

			Entities.INodeControllable nodeControllable = turnEntityControllable.NodeControllable;
			if(nodeControllable == null)
				return;

			// The previous highlight and HUD are cleared first, so only one unit is highlighted at
			// a time.
			if(this.lastNodeTurnEntityHover != null)
				this.TurnEntityUnHover();

			this.TurnEntityHover(nodeControllable);
		}

		private void OnTimelineTurnEntityPointerExit(ITurnEntity turnEntity)
		{
			this.TurnEntityUnHover();
		}

		private void TurnEntityUnHover()
		{
			if(this.lastNodeTurnEntityHover == null)
				return;

			// Both effects are hidden, because the stored node does not record which colour was
			// shown.
			this.AppendStep(new Timelines.StepGameObjectHide(this.vfxTurnEntityHoverRed.gameObject));
			this.AppendStep(new Timelines.StepGameObjectHide(this.vfxTurnEntityHoverBlue.gameObject));

			Entities.INodeDestroyable lastNodeTurnEntityHoverDestroyable = this.lastNodeTurnEntityHover as Entities.INodeDestroyable;
			// Mirrors TurnEntityHover: the controlled unit's own HUD is never hidden here, and
			// only destroyable units have health and name HUD to hide.
			if(this.lastNodeTurnEntityHover != this.item && lastNodeTurnEntityHoverDestroyable != null)
			{
				this.AppendStep(new Timelines.StepHUDINodeDestroyableHealthHide(lastNodeTurnEntityHoverDestroyable));
				this.AppendStep(new Timelines.StepHUDINodeTextInfoForceHide(lastNodeTurnEntityHoverDestroyable));	
			}

			this.lastNodeTurnEntityHover = null;
		}

		private void TurnEntityHover(Entities.INodeControllable nodeControllable)
		{
			if(nodeControllable == null)
				return;

			// The camera jumps to the hovered unit without animation.
			this.AppendStep(new Timelines.StepCameraCenter(Data.Level.BattleManager.engine3D.containerCamera, nodeControllable.GetCenterPosition()).SetInstant());

			if(nodeControllable.IsNecron())
			{
				this.vfxTurnEntityHoverRed.transform.position = nodeControllable.GetCenterPosition();
				// The ring scales uniformly with unit size; a unit of size 2 gets a scale of (2,
				// 2, 2).
				this.vfxTurnEntityHoverRed.transform.localScale = Vector3.one * (float)nodeControllable.GetSize();
				this.AppendStep(new Timelines.StepGameObjectShow(this.vfxTurnEntityHoverRed.gameObject));
			}
			else
			{
				this.vfxTurnEntityHoverBlue.transform.position = nodeControllable.GetCenterPosition();
				this.vfxTurnEntityHoverBlue.transform.localScale = Vector3.one * (float)nodeControllable.GetSize();
				this.AppendStep(new Timelines.StepGameObjectShow(this.vfxTurnEntityHoverBlue.gameObject));
			}

			Entities.INodeDestroyable nodeControllableDestroyable = nodeControllable as Entities.INodeDestroyable;
			// Health and name are shown only for other units that are destroyable. The controlled
			// unit is left as it is.
			if(nodeControllable != this.item && nodeControllableDestroyable != null)
			{
				this.AppendStep(new Timelines.StepHUDINodeDestroyableHealthShow(nodeControllableDestroyable));
				this.AppendStep(new Timelines.StepHUDINodeTextInfoShow(nodeControllableDestroyable).SetLine1(nodeControllableDestroyable.GetName(), Mechanicus.Data.Constants.ColorConstant.msgActionStandard));
			}

			this.lastNodeTurnEntityHover = nodeControllable;
		}

		/// <summary>
		/// Hovering a button shows that skill's info and previews its cognition cost. It does
		/// nothing while the active skill has an info display with displayUse set, so the active
		/// skill's panel is not replaced.
		/// </summary>
		private void OnBtnSkillPointerEnter(Data.Skills.ISkill skill)
		{
			if(skill == null)
				return;

			Data.Skills.ISkill skillActivated = this.HasSkillActivated();
			if(skillActivated != null)
			{
				Data.Skills.SkillBehaviourInfoDisplay display = skillActivated.Get<Data.Skills.SkillBehaviourInfoDisplay>();
				if(display != null && display.displayUse)
					return;
			}

			this.AppendStep(new Timelines.StepUISkillInfoShow(skill));

			Data.Skills.SkillBehaviourTacticalPointCost cost = skill.Get<Data.Skills.SkillBehaviourTacticalPointCost>();
			if(cost != null)
				this.AppendStep(new Timelines.StepUICognitionPointsPreview(this.item.GetNodePlayer(), cost.GetCost()));
		}

		private void OnBtnSkillPointerExit(Data.Skills.ISkill skill)
		{
			if(skill == null)
				return;

			Data.Skills.ISkill skillActivated = this.HasSkillActivated();
			if(skillActivated != null)
			{
				Data.Skills.SkillBehaviourInfoDisplay display = skillActivated.Get<Data.Skills.SkillBehaviourInfoDisplay>();
				if(display != null && display.displayUse)
					return;
			}

			this.AppendStep(new Timelines.StepUISkillInfoHide());
			// A preview of 0 clears the cost preview that OnBtnSkillPointerEnter set.
			this.AppendStep(new Timelines.StepUICognitionPointsPreview(this.item.GetNodePlayer(), 0));
		}

		/// <summary>
		/// Steps in order: a set callback handles the click alone, a button that is not
		/// interactable gives error feedback, clicking the skill whose prepare task is already
		/// running cancels it, and otherwise the skill is focused and its prepare task starts.
		/// </summary>
		private void OnBtnSkillPrepareClicked(Data.Skills.ISkill skill, bool interactable)
		{
			if(this.onPrepared != null)
			{
				this.onPrepared(skill);
				return;
			}

			if(interactable == false)
			{
				// Two error codes get their own message. Any other code from CanExecute gets only
				// the generic error step from AddStepError.
				if(skill.GetInfo().CanExecute() == Config.ActionErrorConfig.ERROR.NOT_ENOUGHT_TACTICAL_POINT)
					this.AppendStep(new Timelines.StepUIErrorMessageShow(I2.Loc.ScriptLocalization.UI.ErrorNotEnoughCognition));

				if(skill.GetInfo().CanExecute() == Config.ActionErrorConfig.ERROR.CANT_REPAIR)
					this.AppendStep(new Timelines.StepUIErrorMessageShow(I2.Loc.ScriptLocalization.UI.ErrorNoTargetToHeal));

				this.AddStepError();

				if(this.item.IsTechpriest())
				{
					// The list holds one line, and Random.Range(0, 1) with integer bounds can only
					// return 0, so that line is always chosen.
					List<string> texts = new List<string>() { I2.Loc.ScriptLocalization.Battle_Dialog.TP_NotEnoughCP_1 };
					string text = texts[UnityEngine.Random.Range(0, texts.Count)];
					this.AppendStep(new Timelines.StepHUDINodeTextInfoShow(item, 2.0f).SetLine1(text, Mechanicus.Data.Constants.ColorConstant.msgActionForbidden).SetInstant());
				}

				return;
			}
			
			// Matching is by prepare-task type, so a second click on the same skill works as a
			// toggle back to the default control task.
			if(BlackboxManager.GetSubTask(skill.GetBehaviourTask().GetTaskPrepare().GetType()) != null)
			{
				this.TryPlayCancelSfx();
				BlackboxManager.ClearBlackboxRoutine();
				this.ExecuteSkill(this.GetDefaultTask());
				return;
			}

			string soundName = skill.GetRefSkill().GetSelectionSound();
			if(string.IsNullOrEmpty(soundName) == false)
			{
				// Because the sound field is static, a new selection stops the sound started by
				// any instance before it begins its own.
				if(TaskINodeControllableUiSkillCore.lastPreparedSound != null)
				{
					lastPreparedSound.Stop(1.0f);
				}
				TaskINodeControllableUiSkillCore.lastPreparedSound = new FmodEventInstance(soundName);

				lastPreparedSound.Start();
			}

			this.AppendStep(new Timelines.StepUISkillBlur());

			this.AppendStep(new Timelines.StepUISkillFocus(skill));

			ITaskNodeSkillable task = skill.GetBehaviourTask().GetTaskPrepare();
			// The panel is hidden for these five attack prepare tasks and shown for all other
			// prepare tasks.
			if((task is TaskSkillAttackSingleTargetPrepare) == false &&
				(task is TaskSkillAttackSingleTargetCircleAreaPrepare) == false &&
				(task is TaskSkillAttackSingleTargetChainConeAreaPrepare) == false &&
				(task is TaskSkillAttackLineThroughtTargetsPrepare) == false &&
				(task is TaskSkillAttackConeAreaTargetsPrepare) == false)
			{
				this.AppendStep(new Timelines.StepUISkillInfoShow(skill));
			}
			else
			{
				this.AppendStep(new Timelines.StepUISkillInfoHide());
			}

			this.ExecuteSkill(task);
		}

		private void ExecuteSkill(ITask task)
		{
			// Hands the task to the blackbox routine through the inherited Execute(ITask).
			this.StartBlackboxRoutine(this.Execute(task));
		}

		/// <summary>
		/// Plain control task for the same unit; used wherever a cancel or toggle leaves skill
		/// mode.
		/// </summary>
		private Task GetDefaultTask()
		{
			return new TaskINodeControllableControl (this.item);
		}

		/// <summary>
		/// With hasPrepare true, the toggle check and the selection sound are skipped and the
		/// execute task starts at once.
		/// </summary>
		private void OnBtnSkillExecuteClicked(Data.Skills.ISkill skill, bool hasPrepare)
		{
			if(hasPrepare == false)
			{
				// As with prepare, clicking a skill whose execute task is already running returns
				// to default control.
				if(BlackboxManager.GetSubTask(skill.GetBehaviourTask().GetTaskExecute().GetType()) != null)
				{
					this.TryPlayCancelSfx();
					BlackboxManager.ClearBlackboxRoutine();
					this.StartBlackboxRoutine(this.Execute(this.GetDefaultTask()));
					return;
				}

				string soundName = skill.GetRefSkill().GetSelectionSound();
				if(string.IsNullOrEmpty(soundName) == false)
				{
					if(TaskINodeControllableUiSkillCore.lastPreparedSound != null)
					{
						lastPreparedSound.Stop(1.0f);
					}
					TaskINodeControllableUiSkillCore.lastPreparedSound = new FmodEventInstance(soundName);

					lastPreparedSound.Start();
				}
			}

			this.AppendStep(new Timelines.StepUISkillInfoHide());

			ITaskNodeSkillable task = skill.GetBehaviourTask().GetTaskExecute();
			this.ExecuteSkill(task);
		}

		/// <summary>
		/// Maps an input index to a skill button and triggers it as if clicked. An index with no
		/// button does nothing.
		/// </summary>
		private void OnActionSkill(int index)
		{
			UI.IBtnEquipment btn = UI.UIManager.GetUI<UI.UISkills>().GetBtnEquipment(index);
			if(btn == null)
				return;

			btn.Trigger();
		}

		private void OnCancel()
		{
			// While a move is being prepared and no move has been picked yet, cancel is ignored.
			TaskINodeSkillableSkillMovePrepare task = BlackboxManager.GetSubTask<TaskINodeSkillableSkillMovePrepare>(false);
			if(task != null && !task.hasMoveSelected)
				return;

			if(this.onCancel != null)
			{
				this.onCancel();
				return;
			}

			// The cancel sound is looked up before ClearBlackboxRoutine, so it reads the SKILL
			// sub-tasks as they were when cancel was pressed.
			this.TryPlayCancelSfx();
            BlackboxManager.ClearBlackboxRoutine();
			this.StartBlackboxRoutine(this.Execute(this.GetDefaultTask()));

			this.AppendStep(new Timelines.StepUISkillBlur());
		}
		
		/// <summary>
		/// Looks for the first prepare sub-task whose skill has a non-empty cancel event and queues
		/// that sound once. If none is found, no sound is queued.
		/// </summary>
		private void TryPlayCancelSfx()
		{
			string cancelSoundName = null;
			List<ITaskSub> tasks = BlackboxManager.GetSubTasks(Config.TaskConfig.SUBTASK_TYPE.SKILL);

			if(tasks == null)
				return;

			foreach(ITaskSub task in tasks)
			{
				TaskINodeSkillableSkillPrepare taskPrepare = task as TaskINodeSkillableSkillPrepare;
				if(taskPrepare != null)
				{
					Data.Skills.SkillBehaviourSound skillSound = ((ITaskNodeSkillable)taskPrepare).GetSkill().Get<Data.Skills.SkillBehaviourSound>();

					if(skillSound != null && string.IsNullOrEmpty(skillSound.GetCancelEvent()) == false)
					{
						cancelSoundName = skillSound.GetCancelEvent();
						break;
					}
				}
			}

			if(string.IsNullOrEmpty(cancelSoundName) == false)
				this.AppendStep(new Timelines.StepFmodEventPlayOneShot(cancelSoundName));
		}
	}
}
#endregion
