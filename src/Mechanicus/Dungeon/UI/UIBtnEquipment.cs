/*
 * Base class for equipment skill buttons. It binds an equipment and its skill, and UpdateButton
 * then sets the Button's interactable flag and the state button's look from the skill's usability
 * and its execution check. In meta mode every button is enabled, and hovering shows the skill in
 * the info panel of the current window. Pointer enter and exit dispatch skill hover events and
 * refresh the button unless Disable set the disabled flag, which also blocks clicks. A click
 * prepares a preparable skill, or executes one that is usable and reports no error.
 */
using Mechanicus.Config;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Input;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.UI
{
	[RequireComponent(typeof(UISkillButton))]
	public abstract class UIBtnEquipment<T> : MonoBehaviour, IBtnEquipment, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler where T : IEquipment
	{
		[SerializeField] protected Button button;

		[SerializeField] protected GameObject inMeleeContainer;

		/// <summary>
		/// Both components are fetched on first use and cached; the UISkillButton is added by
		/// RequireComponent.
		/// </summary>
		private UIStateButton stateButton;
		protected T equipment;
		protected ISkill skill;
		private bool isDisabled;
		private UISkillButton skillButton;

		protected UIStateButton StateButton
		{
			get
			{
				if (stateButton == null)
				{
					stateButton = GetComponent<UIStateButton>();
				}

				return stateButton;
			}
		}

		protected UISkillButton SkillButton
		{
			get
			{
				if (!skillButton)
				{
					skillButton = GetComponent<UISkillButton>();
				}

				return skillButton;
			}
		}

		protected void UpdateButton()
		{
			// In meta mode the button is enabled and the melee marker hidden without consulting
			// the skill.
			if (GameStateConfig.InMeta())
			{
				if (inMeleeContainer != null) inMeleeContainer.SetActive(false);
				button.interactable = true;
				StateButton.Enable();
				return;
			}

			// The melee marker is cleared first and turned back on only when the blocking error is
			// IS_AGGRO_IN_MELEE.
			if (inMeleeContainer != null) inMeleeContainer.SetActive(false);
			if (skill.Usable() == false)
			{
				if (skill.GetInfo().CanExecute() == ActionErrorConfig.ERROR.IS_AGGRO_IN_MELEE && inMeleeContainer != null)
				{
					inMeleeContainer.SetActive(true);
				}

				button.interactable = false;
				StateButton.Disable();
				return;
			}

			// A usable skill is disabled when its task is executable and CanExecute reports an
			// error. For example, with Usable true, IsExecutable false and any error, the code
			// falls through and enables the button.
			if (skill.GetBehaviourTask().IsExecutable() && skill.GetInfo().CanExecute() != ActionErrorConfig.ERROR.NONE)
			{
				if (skill.GetInfo().CanExecute() == ActionErrorConfig.ERROR.IS_AGGRO_IN_MELEE && inMeleeContainer != null)
				{
					inMeleeContainer.SetActive(true);
				}

				button.interactable = false;
				StateButton.Disable();
				return;
			}

			button.interactable = true;
			StateButton.Enable();
		}

		protected void SetEquipment(IEquipment equipment)
		{
			// Casts to the subclass's equipment type; an instance of another type throws
			// InvalidCastException.
			this.equipment = (T) equipment;
		}

		protected virtual void SetSkill(ISkill skill)
		{
			this.skill = skill;
			SkillButton.Setup(skill);
			UpdateButton();
		}

		GameObject IBtnEquipment.GetGameObject()
		{
			return this.gameObject;
		}

		void IBtnEquipment.Initialize(IEquipment equipment, ISkill skill)
		{
			// Equipment is set before the skill because SetSkill overrides, such as the weapon
			// button's, read it.
			SetEquipment(equipment);
			SetSkill(skill);
		}

		public void Empty()
		{
			SkillButton.Empty();
		}

		public ISkill GetSkill()
		{
			return skill;
		}

		void IBtnEquipment.Enable()
		{
			isDisabled = false;
			UpdateButton();
		}

		void IBtnEquipment.Disable()
		{
			// Disable wins over UpdateButton until Enable is called, but Focus and Blur still call
			// UpdateButton and can re-enable the Button.
			isDisabled = true;
			button.interactable = false;
			StateButton.Disable();
		}

		public void Focus()
		{
			SkillButton.Focus();
			UpdateButton();
		}

		public void Blur()
		{
			SkillButton.Blur();
			UpdateButton();
		}

		void IBtnEquipment.Trigger()
		{
			// Reuses the click path with no event data, so the disabled flag and the skill checks
			// still apply.
			OnPointerClick(null);
		}

		void IBtnEquipment.Refresh()
		{
			UpdateButton();
		}

		public virtual void OnPointerEnter(PointerEventData eventData)
		{
			if (skill != null && button.interactable)
			{
				var soundBehaviour = skill.Get<SkillBehaviourSound>();
				if (soundBehaviour != null)
				{
					gameObject.SafePlayOneShotAttached(soundBehaviour.GetHoverEvent());
				}
			}

			// During meta this hud lives on the in-game ui stack, so it is looked up from the current window.
			if (GameStateConfig.InMeta())
			{
				var hud = Mechanicus.ArkMechanicus.UI.UIArkMechanicus.currentWindow.GetGameObject().GetComponentInChildren<UISkillInfoContainer>(true);
				hud.ShowFull(skill);
			}

			InputEvents.OnBtnSkillPointerEnter.Dispatch(skill);

			// Skipped while disabled so that hovering cannot undo Disable.
			if (isDisabled == false) UpdateButton();
		}

		public virtual void OnPointerExit(PointerEventData eventData)
		{
			// During meta this tooltip lives on the in-game ui stack, so it is looked up from the current window.
			if (GameStateConfig.InMeta())
			{
				var hud = Mechanicus.ArkMechanicus.UI.UIArkMechanicus.currentWindow.GetGameObject().GetComponentInChildren<UISkillInfoContainer>(true);
				hud.Hide();
			}

			InputEvents.OnBtnSkillPointerExit.Dispatch(skill);

			// Refreshes only while enabled, so a disabled button keeps its state after the
			// Disable call.
			if (isDisabled == false) UpdateButton();
		}

		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (isDisabled) return;

			// For preparable skills, the click does not check button.interactable; it sends that
			// flag along with the prepare event.
			if (skill.GetBehaviourTask().IsPreparable())
			{
				InputEvents.OnBtnSkillPrepareClicked.Dispatch(skill, button.interactable);
			}
			else
			{
				// A non-preparable skill executes only when it is usable and CanExecute reports no
				// error; otherwise the click does nothing.
				if (skill.Usable() && skill.GetInfo().CanExecute() == ActionErrorConfig.ERROR.NONE)
				{
					InputEvents.OnBtnSkillExecuteClicked.Dispatch(skill, false);
				}
			}
		}
	}
}
