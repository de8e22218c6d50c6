/*
 * Generic base for skill buttons on the ark screens. IBtnEquipment.Initialize casts the equipment
 * to T and stores it, then the virtual SetSkill stores the skill, sets up the UISkillButton on the
 * same object and makes the button clickable. Enable and Disable toggle interactability, and Focus
 * and Blur forward to UISkillButton. The pointer handlers only check the lock and the skill,
 * leaving the behaviour to subclasses.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Data.Equipments;
using I2.Loc;
using TMPro;

using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.UI;

namespace Mechanicus.ArkMechanicus.UI
{
    /// <summary>
    /// The GetComponent&lt;UISkillButton&gt; calls below depend on this attribute to guarantee that
    /// the component exists.
    /// </summary>
    [RequireComponent(typeof(UISkillButton))]
    public abstract class UIBtnSkill<T> : MonoBehaviour, IBtnEquipment, IPointerEnterHandler, IPointerExitHandler where T : IEquipment
    {
        [SerializeField] private Button button;    

        protected T equipment;
        protected ISkill skill;

        private void UpdateButton()
        {
            button.interactable = true;
        }

        private void SetEquipment(IEquipment equipment)
        {
            // Equipment that isn't a T makes this cast throw.
            this.equipment = (T) equipment;
        }

        protected virtual void SetSkill(ISkill skill)
        {
            this.skill = skill;
            this.GetComponent<UISkillButton>().Setup(skill);
            UpdateButton();
        }

        GameObject IBtnEquipment.GetGameObject()
        {
            return this.gameObject;
        }

        void IBtnEquipment.Initialize(IEquipment equipment, ISkill skill)
        {
            // The equipment is set before the skill so that overrides of SetSkill, such as the
            // weapon button's, can read it.
            SetEquipment(equipment);
            SetSkill(skill);
        }

        public void Empty()
        {
            return;
        }

        public ISkill GetSkill()
        {
            return skill;
        }

        void IBtnEquipment.Enable()
        {
            button.interactable = true;
        }

        void IBtnEquipment.Disable()
        {
            button.interactable = false;
        }

        public void Focus()
        {
            GetComponent<UISkillButton>().Focus();
        }

        public void Blur()
        {
            GetComponent<UISkillButton>().Blur();
        }

        void IBtnEquipment.Trigger()
        {

        }

        void IBtnEquipment.Refresh()
        {

        }
        public virtual void OnPointerEnter(PointerEventData eventData)
        {
            if (UIArkMechanicus.IsLocked)
            {
                return;
            }

            if (skill == null)
            {
                return;
            }
        }

        public virtual void OnPointerExit(PointerEventData eventData)
        {
            if (UIArkMechanicus.IsLocked)
            {
                return;
            }
        }
    }
}
