/*
 * Weapon skill button. After the base setup, it hands machine-spirit equipment to its UIWeapon
 * view, and it reports hovering through static events so that listeners such as UISkillsMeta can
 * show skill info.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Data.Equipments;
using System;
using I2.Loc;
using Mechanicus.Dungeon.UI;
using TMPro;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIBtnSkillWeapon : UIBtnSkill<IEquipment>
    {
        [SerializeField] private UIWeapon uiWeapon;

        /// <summary>
        /// These events are static, so every weapon button raises the same events. A subscriber
        /// that doesn't unsubscribe stays referenced by the class.
        /// </summary>
        public static event Action<ISkill> OnHover;
        public static event Action OnHoverExit;

        protected override void SetSkill(ISkill skill)
        {
            base.SetSkill(skill);
            if (equipment == null)
            {
                return;
            }

            EquipmentBehaviourMachineSpirit ms = equipment.Get<EquipmentBehaviourMachineSpirit>();
            if (ms != null)
            {
                uiWeapon.SetMachineSpiritWeapon(equipment, ms, skill);
                return;
            }
        }

        public override void OnPointerEnter(PointerEventData eventData)
        {
            if (UIArkMechanicus.IsLocked)
            {
                return;
            }

            // Hovering a button with no skill raises nothing, whereas leaving any button raises
            // OnHoverExit whenever the UI is unlocked.
            if (skill == null)
            {
                return;
            }

            OnHover?.Invoke(skill);
        }

        public override void OnPointerExit(PointerEventData eventData)
        {
            if (UIArkMechanicus.IsLocked)
            {
                return;
            }

            OnHoverExit?.Invoke();
        }
    }
}
