/*
 * Equipment node button in the skill tree. Refresh rebuilds a popup that holds one button per
 * available slot, sets this node's icon and picks highlight, disabled or normal state. Clicking
 * opens that popup above a dimming background, and choosing a slot forwards the node and slot
 * through OnChooseSlot to the skill tree panel, which asks for confirmation. The popup is moved
 * under the customization window while open and returned beneath this button on close.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.ArkMechanicus.Config;
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.Data.Customizations;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.UI
{
	public class UIArkMechSkillTreeEquipment : UIIconButton
	{
		public SkillTreeNodeEquipment nodeEquipment;
		/// <summary>
		/// Set by UIArkMechSkillTree.SetupBranch to its equipment-slot handler.
		/// </summary>
		public Action<SkillTreeNodeEquipment, SLOT> OnChooseSlot;
		public UIIconButton buttonPrefab;
		public UIPanel popup;
		public Sprite defaultIcon;

		private UIPrefabContainer popupPrefabContainer;

		/// <summary>
		/// Static, so one dimming background is shared by every equipment node and reused across
		/// opens.
		/// </summary>
		private static GameObject bgPopup;

		UIEquipmentInfos equipmentInfos;

		private void Awake()
		{
			OnClicked += OnPointerClick;
			this.popupPrefabContainer = popup.GetComponentInChildren<UIPrefabContainer>();
		}

		private void OnDestroy()
		{
			// The popup can be parented to the customization window rather than to this button, so
			// it is destroyed explicitly to avoid leaving it behind.
			Destroy(popup.gameObject);
		}

		private void OnDisable()
		{
			if (bgPopup != null)
			{
				Destroy(bgPopup);
			}
			popup.Close(true);
		}

		public void Populate(SkillTreeNodeEquipment nodeEquipment, int remainingPoint)
		{
			this.nodeEquipment = nodeEquipment;
			this.Refresh(remainingPoint);
		}

		public void Refresh(int remainingPoint)
		{
			// Slot buttons are rebuilt from scratch on every refresh, so available slots that
			// changed since the last refresh are picked up.
			this.popupPrefabContainer.Clear();
			foreach (SLOT slot in this.nodeEquipment.GetAvailableSlots())
			{
				SLOT currentSlot = slot;

				UIIconButton button = Instantiate(this.buttonPrefab);
				button.OnPressed += () =>
				{
					if (this.OnChooseSlot != null) this.OnChooseSlot(this.nodeEquipment, currentSlot);
					ClosePopup();
				};

				button.OnEnter += s =>
				{
					equipmentInfos = Instantiate(AssetLibrary.Get<UILibrary>().prEquipmentInfos);
					equipmentInfos.Init(button.transform);
					// Hover info and the icon both come from the first blueprint listed for the
					// slot.
					equipmentInfos.Show(this.nodeEquipment.equipments[slot][0].GetEquipment());
				};
				button.OnExit += () => Destroy(equipmentInfos.gameObject);
				button.icon.sprite = this.nodeEquipment.equipments[slot][0].GetEquipment().Get<Mechanicus.Dungeon.Data.Equipments.EquipmentBehaviourIcon>().icon;

				this.popupPrefabContainer.Push(button.transform);
			}

			// Once a slot is chosen, the node shows that equipment in white; before that it shows
			// defaultIcon tinted black.
			if (this.nodeEquipment.IsSlotChosen())
			{
				Blueprint b = this.nodeEquipment.GetCurrentEquipment();
				if (b != null)
				{
					Mechanicus.Dungeon.Data.Equipments.Equipment e = b.GetEquipment();
					if (e != null && e.Get<Mechanicus.Dungeon.Data.Equipments.EquipmentBehaviourIcon>() != null)
					{
						this.icon.sprite = e.Get<Mechanicus.Dungeon.Data.Equipments.EquipmentBehaviourIcon>().icon;
					}
				}
				this.icon.color = Color.white;
			}
			else
			{
				this.icon.sprite = this.defaultIcon;
				this.icon.color = Color.black;
			}

			// A full node is highlighted even when no points remain; otherwise zero or negative
			// points, or a locked node, disable it.
			if (this.nodeEquipment.IsFull() == true)
			{
				ForceHighlight();
			}
			else if (remainingPoint <= 0 || this.nodeEquipment.unlocked == false)
			{
				Disable();
			}
			else
			{
				SetState(STATE.NORMAL);
			}
		}

		public void OnPopupClickBtnCancel()
		{
			ClosePopup();
		}

		/// <summary>
		/// The background is hidden rather than destroyed so OnPointerClick can reuse it, and the
		/// popup goes back under this button.
		/// </summary>
		private void ClosePopup()
		{
			bgPopup.gameObject.SetActive(false);
			popup.transform.SetParent(this.transform);
			popup.Close();
		}

		/// <summary>
		/// Opens the slot chooser only for an enabled, unlocked node with no slot chosen yet; a
		/// refused level-up shows the tree's forbidden message instead.
		/// </summary>
		public void OnPointerClick()
		{
			if (state == STATE.DISABLE) return;
			if (nodeEquipment.unlocked == false) return;
			if (nodeEquipment.IsSlotChosen()) return;

			UIArkMechWindowCustomization windowCustomization = UIArkMechanicus.GetWindow<UIArkMechWindowCustomization>();
			if (ArkMechanicusConfig.CanLevelUp(windowCustomization.techpriestData) == false)
			{
				windowCustomization.skillTree.LevelUpForbidden();
				return;
			}

			if(bgPopup == null)
			{
				// Built once as a near-opaque black Image (alpha 250/255) sized to the screen in
				// pixels.
				bgPopup = new GameObject("BG");
				bgPopup.transform.SetParent(windowCustomization.transform);

				bgPopup.transform.localPosition = Vector3.zero;
				bgPopup.transform.localScale = Vector3.one;

				Image imageBG = bgPopup.AddComponent<Image>();
				imageBG.color = new Color(0, 0, 0, 250f/255f);

				imageBG.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
				imageBG.GetComponent<RectTransform>().sizeDelta = new Vector2(Screen.width, Screen.height);
			}
			else
			{
				bgPopup.gameObject.SetActive(true);
				bgPopup.transform.SetParent(windowCustomization.transform);
				bgPopup.transform.localPosition = Vector3.zero;
				bgPopup.transform.localScale = Vector3.one;
			}

			// The background was parented first, so the popup is added after it as the later
			// sibling and draws on top of it.
			popup.transform.SetParent(windowCustomization.transform);
			popup.RectTransform.anchoredPosition = Vector2.zero;
			popup.Open();
		}
	}
}
