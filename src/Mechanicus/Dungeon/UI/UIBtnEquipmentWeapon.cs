/*
 * Weapon variant of the equipment button. After the base skill setup, it passes machine spirit
 * data to the weapon view when the equipment has that behaviour, and it ignores clicks in meta
 * mode.
 */
using Mechanicus.Config;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Input;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.UI
{
	public class UIBtnEquipmentWeapon : UIBtnEquipment<IEquipment>
	{
		[SerializeField] private UIWeapon uiWeapon;

		protected override void SetSkill(ISkill skill)
		{
			base.SetSkill(skill);
			if (skill == null) return;
			if (equipment == null) return;
			var ms = equipment.Get<EquipmentBehaviourMachineSpirit>();
			if (ms != null)
			{
				uiWeapon.SetMachineSpiritWeapon(this.equipment, ms, skill);
			}
		}

		public override void OnPointerClick(PointerEventData eventData)
		{
			if (GameStateConfig.InMeta()) return;
			base.OnPointerClick(eventData);
			// The base click has already run, so a non-interactable press still reaches the
			// prepare path before the error sound plays.
			if (button.interactable == false)
			{
				SoundLibrary.attached.SafePlayOneShotAttached("event:/UI/M_UI_bouton_impossible_Fight");
				return;
			}
		}
	}
}
