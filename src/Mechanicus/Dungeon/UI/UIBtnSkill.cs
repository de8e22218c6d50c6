/*
 * Base class for skill buttons bound to a unit. Initialize stores the unit and skill, lets
 * subclasses Configure, then sets the Button's interactable flag and the icon from the skill's
 * state. Hover dispatches skill enter and exit events when a skill is set, and a click on an
 * interactable button dispatches the prepare event only for preparable skills.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Input;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.UI
{
	public abstract class UIBtnSkill : MonoBehaviour, IBtnSkill, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
	{
		[SerializeField] protected Image imgIcon;

		[SerializeField] protected Button button;

		protected INodeSkillable nodeSkillable;
		protected ISkill skill;

		public virtual void Configure()
		{
		}

		protected void UpdateIcon()
		{
			// Without an icon behaviour, the icon keeps both its sprite and its color.
			SkillBehaviourIcons iconSkillBehaviour = skill.Get<SkillBehaviourIcons>();
			if (iconSkillBehaviour == null) return;
			imgIcon.sprite = iconSkillBehaviour.GetIcon();
			// An unusable skill gets the shared disabled color; a usable one takes the color from
			// its main bar behaviour.
			if (skill.Usable() == false)
			{
				imgIcon.color = Mechanicus.Data.Constants.ColorConstant.disableSkill;
			}
			else
			{
				imgIcon.color = skill.Get<SkillBehaviourMainBar>().GetUseColor();
			}
		}

		protected void UpdateButton()
		{
			// The button is interactable only when the skill is usable and CanExecute reports no
			// error.
			if (skill.Usable() == false)
			{
				button.interactable = false;
			}
			else
			{
				if (skill.GetInfo().CanExecute() == Config.ActionErrorConfig.ERROR.NONE) button.interactable = true;
				else
				{
					button.interactable = false;
				}
			}
		}

		protected void SetSkill(ISkill skillExecutable)
		{
			skill = skillExecutable;
		}

		void IBtnSkill.Initialize(INodeSkillable nodeSkillable, ISkill skillExecutable)
		{
			this.nodeSkillable = nodeSkillable;
			SetSkill(skillExecutable);
			Configure();
			UpdateButton();
			UpdateIcon();
		}

		void IPointerEnterHandler.OnPointerEnter(PointerEventData eventData)
		{
			if (skill == null) { return; }

			InputEvents.OnBtnSkillPointerEnter.Dispatch(skill);
		}

		void IPointerExitHandler.OnPointerExit(PointerEventData eventData)
		{
			if (skill == null) { return; }

			InputEvents.OnBtnSkillPointerExit.Dispatch(skill);
		}

		void IPointerClickHandler.OnPointerClick(PointerEventData eventData)
		{
			if (button.interactable == false) return;
			if (skill.GetBehaviourTask().IsPreparable())
			{
				InputEvents.OnBtnSkillPrepareClicked.Dispatch(skill, button.interactable);
			}
		}
	}
}
