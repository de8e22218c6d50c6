/*
 * Handles mouse hover and click on a team slot's collider, and ignores input while the hub UI is
 * locked or the parent slot is empty. Hover toggles the rollover mesh and reports the techpriest
 * through the static OnEnter and OnExit callbacks. A click reports the slot's techpriest index
 * through the static OnBtnSlotClick event, which every button instance shares.
 */
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Saves;
using System;
using UnityEngine;

namespace Mechanicus.ArkMechanicus
{
	public class HUDArkMechTeamSlotButton : MonoBehaviour
	{
		public MeshRenderer rolloverMr;

		public static event Action<int> OnBtnSlotClick;

		public static Action<EntityData> OnEnter;

		public static Action OnExit;

		private void Start()
		{
		}

		private void OnMouseEnter()
		{
			if (!UIArkMechanicus.IsLocked && GetComponentInParent<ArkMechTeamSlot>().HasTechpriest)
			{
				FmodExtensions.SafePlayOneShotAttached(base.gameObject, "event:/UI/M_UI_SFX_rollover_sur_personnages");
				rolloverMr.gameObject.SetActive(value: true);
				ArkMechTeamSlot componentInParent = GetComponentInParent<ArkMechTeamSlot>();
				if (OnEnter != null)
				{
					OnEnter(SaveManager.Get().dataArk.team.techpriestsData[componentInParent.TechpriestIndex]);
				}
			}
		}

		private void OnMouseExit()
		{
			if (!UIArkMechanicus.IsLocked && GetComponentInParent<ArkMechTeamSlot>().HasTechpriest)
			{
				rolloverMr.gameObject.SetActive(value: false);
				if (OnExit != null)
				{
					OnExit();
				}
			}
		}

		private void OnMouseUpAsButton()
		{
			if (UIArkMechanicus.IsLocked)
			{
				return;
			}
			ArkMechTeamSlot componentInParent = GetComponentInParent<ArkMechTeamSlot>();
			if (!(componentInParent == null) && componentInParent.HasTechpriest)
			{
				// Runs the exit path first, so the rollover is hidden and OnExit fires before the
				// click opens another window.
				OnMouseExit();
				if (OnBtnSlotClick != null)
				{
					OnBtnSlotClick(componentInParent.TechpriestIndex);
				}
			}
		}
	}
}
