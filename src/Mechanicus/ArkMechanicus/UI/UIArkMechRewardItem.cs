/*
 * Displays one mission reward as an icon with an optional quantity, type backgrounds and a hover
 * popup. Setup must run first, because it chooses the decorations, scales the icon and records
 * whether a description exists. Hovering then opens and closes that description. For blueprints it
 * also shows a reused equipment info panel and plays a rollover sound.
 */
using System;
using ZenveVik.AssetLibrary;
using ZenveVik.TimeManager;
using FMODUnity;
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.Data.Customizations;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.UI
{
	public class UIArkMechRewardItem : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IEventSystemHandler
	{
		public Image icon;

		public Text quantity;

		public Image shipTechBG;

		public Image blueprintBG;

		public GameObject tierIndicator;

		public TextMeshProUGUI tierText;

		public UIPanel descriptionPopup;

		public TextMeshProUGUI descriptionText;

		private bool hasDescription;

		private MissionReward reward;

		private UIEquipmentInfos equipmentInfos;

		[SerializeField]
		[DrawWithUnity]
		[EventRef]
		private string rollOverObjectEvent;

		[SerializeField]
		[DrawWithUnity]
		[EventRef]
		private string rollOverWeaponEvent;

		/// <summary>
		/// Setup passes the popup to DetachToCanvas, so it may no longer sit under this object;
		/// destroying it here keeps it from outliving the item.
		/// </summary>
		private void OnDestroy()
		{
			UnityEngine.Object.Destroy(descriptionPopup.gameObject);
		}

		public void Setup(MissionReward reward)
		{
			this.reward = reward;
			// Ship skills and troops both show the tier indicator with empty text; only ship
			// skills get the tech background and only blueprints the blueprint background.
			if (reward is MissionRewardShipSkill)
			{
				tierIndicator.SetActive(true);
				tierText.text = string.Empty;
				shipTechBG.gameObject.SetActive(true);
			}
			else
			{
				shipTechBG.gameObject.SetActive(false);
			}
			if (reward is MissionRewardBlueprint)
			{
				blueprintBG.gameObject.SetActive(true);
			}
			else
			{
				blueprintBG.gameObject.SetActive(false);
			}
			if (reward is MissionRewardTroop)
			{
				tierIndicator.SetActive(true);
				tierText.text = string.Empty;
			}
			TimeManager.Delay(0.1f, delegate
			{
				descriptionPopup.transform.DetachToCanvas();
			});
			icon.sprite = reward.GetIcon();
			icon.SetNativeSize();
			// Caps each side at 72 and keeps the aspect ratio: a 144x96 sprite scales by 0.5 to
			// 72x48, while a 60x120 one passes the width check and then scales by 0.6 to 36x72.
			if (icon.rectTransform.sizeDelta.x > 72f)
			{
				icon.rectTransform.sizeDelta *= 72f / icon.rectTransform.sizeDelta.x;
			}
			if (icon.rectTransform.sizeDelta.y > 72f)
			{
				icon.rectTransform.sizeDelta *= 72f / icon.rectTransform.sizeDelta.y;
			}
			// A quantity of "-" hides the label instead of printing it.
			if (reward.GetRewardQuantity() == "-")
			{
				quantity.gameObject.SetActive(false);
			}
			else
			{
				quantity.text = reward.GetRewardQuantity();
			}
			SetDescription(reward);
		}

		private void SetDescription(MissionReward reward)
		{
			if (reward.GetDescription() != null)
			{
				hasDescription = true;
				descriptionText.text = reward.GetDescription();
			}
		}

		public void OnPointerEnter(PointerEventData eventData)
		{
			if (hasDescription)
			{
				descriptionPopup.Open();
			}
			MissionRewardBlueprint missionRewardBlueprint = reward as MissionRewardBlueprint;
			if (missionRewardBlueprint != null)
			{
				// Created on the first blueprint hover and reused, even when the blueprint check
				// below returns early.
				if (equipmentInfos == null)
				{
					equipmentInfos = UnityEngine.Object.Instantiate(AssetLibrary.Get<UILibrary>().prEquipmentInfos);
					equipmentInfos.Init(base.transform);
				}
				if (missionRewardBlueprint.GetBlueprint() == null)
				{
					return;
				}
				Equipment equipment = missionRewardBlueprint.GetBlueprint().GetEquipment();
				EquipmentBehaviourModelCustomizeTechpriest equipmentBehaviourModelCustomizeTechpriest = equipment.Get<EquipmentBehaviourModelCustomizeTechpriest>();
				if (equipmentBehaviourModelCustomizeTechpriest != null)
				{
					// Equipment for the right weapon slot or hands plays the weapon sound and
					// anything else the object sound; equipment without the customize behaviour
					// plays none but is still shown.
					if (equipmentBehaviourModelCustomizeTechpriest.GetAvailableSlots().Contains(SLOT.WEAPON_RIGHT) || equipmentBehaviourModelCustomizeTechpriest.GetAvailableSlots().Contains(SLOT.HANDS))
					{
						FmodExtensions.SafePlayOneShotAttached(base.gameObject, rollOverWeaponEvent);
					}
					else
					{
						FmodExtensions.SafePlayOneShotAttached(base.gameObject, rollOverObjectEvent);
					}
				}
				equipmentInfos.Show(missionRewardBlueprint.GetBlueprint().GetEquipment());
			}
		}

		public void OnPointerExit(PointerEventData eventData)
		{
			if (hasDescription)
			{
				descriptionPopup.Close();
			}
			if (equipmentInfos != null)
			{
				equipmentInfos.Hide();
			}
		}
	}
}
