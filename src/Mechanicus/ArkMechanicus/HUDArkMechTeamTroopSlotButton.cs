/*
 * Gives hover feedback for a troop slot while the hub UI is unlocked and the parent slot reports
 * tier 1 unlocked. Entering shows the rollover mesh and sends the troop's saved data through the
 * static OnEnter, and leaving hides it and calls OnExit. The button has no click handling.
 */
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.ArkMechanicus.UI;
using System;
using UnityEngine;

namespace Mechanicus.ArkMechanicus
{
	public class HUDArkMechTeamTroopSlotButton : MonoBehaviour
	{
		public MeshRenderer rolloverMr;

		public static Action<EntityData> OnEnter;

		public static Action OnExit;

		private void Start()
		{
		}

		private void OnMouseEnter()
		{
			if (!UIArkMechanicus.IsLocked)
			{
				ArkMechTroopSlot componentInParent = GetComponentInParent<ArkMechTroopSlot>();
				if (componentInParent.IsUnlocked())
				{
					FmodExtensions.SafePlayOneShotAttached(base.gameObject, "event:/UI/M_UI_SFX_rollover_sur_personnages");
					rolloverMr.gameObject.SetActive(value: true);
					if (OnEnter != null)
					{
						OnEnter(componentInParent.GetData());
					}
				}
			}
		}

		private void OnMouseExit()
		{
			if (!UIArkMechanicus.IsLocked && GetComponentInParent<ArkMechTroopSlot>().IsUnlocked())
			{
				rolloverMr.gameObject.SetActive(value: false);
				if (OnExit != null)
				{
					OnExit();
				}
			}
		}
	}
}
