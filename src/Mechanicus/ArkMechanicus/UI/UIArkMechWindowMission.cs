/*
 * Runs the mission-selection screen of the ark hub. It wires one button per mission giver, opens a
 * giver's mission list on click and moves on to deployment. Between clicks it shows a speech
 * bubble from a random giver that has missions. The detail, deployment and campaign panels open
 * and close in step with the sector's mission list and deployment display, and the giver buttons
 * are focused or blurred to mark the current giver. currentMissionGiver and selectedMission are
 * the shared state, and a null messageCoroutine means no bubble is playing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sirenix.OdinInspector;
using ZenveVik.AssetLibrary;
using ZenveVik.Utils;
using DG.Tweening;
using I2.Loc;
using Mechanicus.ArkMechanicus;
using Mechanicus.Config;
using Mechanicus.Data.Libraries;
using Mechanicus.Data.Missions;
using Mechanicus.Saves;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Random = System.Random;


namespace Mechanicus.ArkMechanicus.UI
{
	public class UIArkMechWindowMission : MonoBehaviour, IArkMechWindow
	{
		void IArkMechWindow.Init()
		{
			// Refreshes the mission states from the save before hiding every panel.
			SaveManager.Get().dataArk.story.UpdateMissionsState(false);
			Hide();
		}

		bool IArkMechWindow.IsEnable()
		{
			return GetGameObject().activeInHierarchy;
		}

		void IArkMechWindow.Select()
		{
			// Entering the screen clears the giver selection and restarts the bubble cycle; the
			// running bubble is stopped first so that the new one is not refused.
			currentMissionGiver = null;
			ResetPortraits();
			uiCharacterMessage.gameObject.SetActive(value: false);
			if (messageCoroutine != null)
			{
				StopCoroutine(messageCoroutine);
				messageCoroutine = null;
			}
			StartCoroutine(PlayNextCharacterMessage());
		}

		void IArkMechWindow.Leave()
		{
			Hide();
		}

		public GameObject GetGameObject()
		{
			return gameObject;
		}

		public IArkMechSector GetSector()
		{
			return ArkMechanicusManager.GetSector<ArkMechSectorMission>();
		}

		/// <summary>
		/// Shows a bubble for one giver that has missions and has not spoken in the current cycle;
		/// returns at once if a bubble coroutine is still running.
		/// </summary>
		private IEnumerator PlayNextCharacterMessage()
		{
			// A bubble that is still playing ends this coroutine.
			if (messageCoroutine != null)
			{
				yield break;
			}
			yield return new WaitForSeconds(1f);
			List<UIArkMechMissionGiverButton> characters = new List<UIArkMechMissionGiverButton>();
			for (int i = 0; i < missionGiverButtons.Count; i++)
			{
				Character missionGiver = missionGiverButtons[i].missionGiver;
				if (!(missionGiver == null))
				{
					List<MissionData> availableMissionsForCharacter = SaveManager.Get().dataArk.story.GetAvailableMissionsForCharacter(missionGiver);
					if (availableMissionsForCharacter.Count > 0)
					{
						characters.Add(missionGiverButtons[i]);
					}
				}
			}
			// When the spoken list is as long as the candidate list (for example three and three),
			// the cycle restarts so that every giver can speak again.
			if (characterMessages.Count == characters.Count)
			{
				characterMessages.Clear();
			}
			characters.Shuffle();

			foreach (var character in characters)
			{
				// Only the first unspoken, active giver in shuffled order gets a bubble, and the
				// intro text comes from its first available mission.
				if (characterMessages.Contains(character))
					continue;
				if (!character.gameObject.activeSelf)
					continue;
				var missionsForCharacter = SaveManager.Get().dataArk.story.GetAvailableMissionsForCharacter(character.missionGiver);
				string text = LocalizationManager.GetTranslation(missionsForCharacter[0].mission.introMessage, true, 0, true);
				messageCoroutine = StartCoroutine(PlayCharacterMessage(character, text));
				break;
			}
		}

		public void StopMessage()
		{
			if (gameObject.activeInHierarchy)
			{
				if (messageCoroutine != null)
				{
					StopCoroutine(messageCoroutine);
					messageCoroutine = null;
				}
				this.uiCharacterMessage.DOKill();
				this.uiCharacterMessage.gameObject.SetActive(value: false);
			}
		}

		private IEnumerator PlayCharacterMessage(UIArkMechMissionGiverButton arkMechMissionGiverButton, string dialog)
		{
			yield return 0;
			uiCharacterMessage.gameObject.SetActive(value: true);
			// The bubble sits at x 135, level with the speaking giver's button.
			uiCharacterMessage.anchoredPosition = new Vector2(135f, arkMechMissionGiverButton.GetComponent<RectTransform>().anchoredPosition.y);
			uiCharacterMessage.transform.localScale = Vector3.zero;
			uiCharacterMessage.DOScale(1f, 0.25f).SetEase(Ease.OutExpo);
			uiCharacterText.text = string.Empty;
			yield return new WaitForSeconds(0.5f);
			var characterText = this.uiCharacterText.GetComponent<UIArkMechProgressiveTextMeshPro>();
			characterText.Launch(dialog);
			// The giver is recorded as having spoken only once the text starts, so a bubble
			// stopped before then lets that giver be picked again.
			characterMessages.Add(arkMechMissionGiverButton);
			yield return new WaitForSeconds(5f);
			uiCharacterMessage.DOScale(0f, 0.25f).SetEase(Ease.OutExpo);
			yield return new WaitForSeconds(0.5f);
			uiCharacterMessage.gameObject.SetActive(value: false);
			// Clearing the handle lets the next PlayNextCharacterMessage run; a full bubble lasts
			// about six seconds.
			messageCoroutine = null;
		}

		public void Hide()
		{
			campaignWindow.Close();
			campaignWindow.deploymentPreview.Close();
			missionWindow.Close();
			deploymentWindow.Close();
			arvusLighterContainer.SetActive(value: false);
			btnBackMission.gameObject.SetActive(value: false);
			btnBackDeployment.gameObject.SetActive(value: false);
		}

		public void OpenCampaign()
		{
			// Passing false keeps CloseDeploymentWindow from reopening the detail panel behind the
			// campaign.
			CloseMissionDetails();
			CloseDeploymentWindow(false);
			campaignWindow.Populate();
			campaignWindow.Open();
		}

		public void SelectMissionGiver(Character giver)
		{
			// Stops every coroutine on this window, the bubble included, and hides the bubble
			// before handling the click.
			StopAllCoroutines();
			messageCoroutine = null;
			uiCharacterMessage.gameObject.SetActive(value: false);
			ResetPortraits();
			CloseDeploymentWindow(false);
			List<MissionData> list = SaveManager.Get().dataArk.story.GetAvailableMissionsForCharacter(giver);
			// A giver with no missions changes nothing beyond the reset above.
			if (list.Count <= 0)
			{
				Debug.Log("No mission for this character.");
				return;
			}
			var sectorMission = GetSector() as ArkMechSectorMission;
			// Clicking the giver that is already open toggles the panel shut; CloseMissionDetails
			// clears currentMissionGiver, so the next click reopens it.
			if (currentMissionGiver == giver)
			{
				CloseMissionDetails();
				CloseDeploymentWindow(false);
				if (sectorMission != null)
				{
					sectorMission.HideMissionDeployment(true);
					sectorMission.HideMissionList();
				}
				return;
			}

			// The panel opens on the giver's first available mission. The callback below keeps
			// selectedMission in step with the detail window's choice, which OpenDeploymentWindow
			// later uses.
			selectedMission = list.First();
			currentMissionGiver = giver;
			foreach (var buttonGiver in missionGiverButtons)
			{
				if (buttonGiver.missionGiver == currentMissionGiver)
				{
					buttonGiver.Focus();
				}
				else
				{
					buttonGiver.Blur();
				}
			}

			missionWindow.Populate(this.selectedMission, giver, list);
			missionWindow.onMissionChange = m => this.selectedMission = m;
			missionWindow.Open();
			btnBackMission.gameObject.SetActive(true);
			gameObject.SafePlayOneShotAttached("event:/UI/M_UI_validation_Choix_Mission");
			gameObject.SafePlayOneShotAttached(giver.sfxMissionOpened);
			if (sectorMission != null)
			{
				sectorMission.DisplayMissionList(this.missionWindow.currentMissionData);
				sectorMission.HideMissionDeployment(false);
			}
		}

		public void CloseMissionDetails()
		{
			missionWindow.Close();
			btnBackMission.gameObject.SetActive(value: false);
			currentMissionGiver = null;
			ResetPortraits();
			var sector = GetSector() as ArkMechSectorMission;
			// The sector list is hidden only when the detail window has mission data.
			if (sector != null && missionWindow.currentMissionData != null)
			{
				sector.HideMissionList();
			}
		}

		public void OpenDeploymentWindow()
		{
			this.missionWindow.Close();
			this.deploymentWindow.Populate(this.selectedMission);
			this.deploymentWindow.Open();
			this.arvusLighterContainer.SetActive(true);
			this.btnBackDeployment.gameObject.SetActive(true);
			// The current giver's button moves to its selected state, and CloseDeploymentWindow
			// later brings it back to focus.
			foreach (var button in missionGiverButtons)
			{
				if (button.missionGiver == currentMissionGiver)
				{
					button.Select();
				}
				else
				{
					button.Blur();
				}
			}

			// The sector swaps its mission list for the deployment display of the same mission.
			var sector = GetSector() as ArkMechSectorMission;
			if (sector != null)
			{
				sector.HideMissionList();
				if (missionWindow.currentMissionData != null)
				{
					sector.DisplayMissionDeployment(missionWindow.currentMissionData);
				}
			}
			UITutoStoryManager.Instance.TryOpen(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoHubDeployment.messages, SaveManager.Get().dataArk.story.tutoHubDeployment);
		}

		/// <summary>
		/// openDetail defaults to true, which reopens the detail panel and the sector list as a
		/// back step; OpenCampaign and SelectMissionGiver pass false.
		/// </summary>
		public void CloseDeploymentWindow(bool openDetail = true)
		{
			foreach (var button in missionGiverButtons)
			{
				if (button.missionGiver == currentMissionGiver)
				{
					button.Focus();
				}
				else
				{
					button.Blur();
				}
			}
			this.deploymentWindow.Close();
			this.arvusLighterContainer.SetActive(false);
			this.btnBackDeployment.gameObject.SetActive(value: false);
			ArkMechSectorMission sector;
			if (openDetail)
			{
				this.missionWindow.Open();
				sector = GetSector() as ArkMechSectorMission;
				if (sector != null && missionWindow.currentMissionData != null)
				{
					sector.DisplayMissionList(missionWindow.currentMissionData);
					sector.HideMissionDeployment(false);
				}
			}
		}

		/// <summary>
		/// Focusing every button gives the neutral state, with no giver singled out.
		/// </summary>
		private void ResetPortraits()
		{
			foreach (var portrait in missionGiverButtons)
			{
				portrait.Focus();
			}
		}

		public void SetupMissionButtons()
		{
			this.faustinius.gameObject.SetActive(value: true);
			for (int i = 0; i < this.missionGiverButtons.Count; i++)
			{
				Character activePerson = this.missionGiverButtons[i].missionGiver;
				if (activePerson == null)
				{
					continue;
				}
				else
				{
					List<MissionData> missions = SaveManager.Get().dataArk.story.GetAvailableMissionsForCharacter(activePerson);
					// Removing the old handlers first stops repeated setup from stacking several
					// SelectMissionGiver calls on one press; activePerson is declared on each
					// pass, so each handler keeps its own giver.
					missionGiverButtons[i].CleanOnPressed();
					missionGiverButtons[i].OnPressed += delegate()
					{
						this.SelectMissionGiver(activePerson);
					};
					// Givers without missions get a disabled button and no new-mission popup.
					if (missions.Count == 0)
					{
						missionGiverButtons[i].CloseNewMissionPopup();
						missionGiverButtons[i].Disable();
					}
					else
					{
						missionGiverButtons[i].OpenNewMissionPopup();
						missionGiverButtons[i].Enable();
					}
				}
			}
		}

		private MissionData selectedMission;
		private Character currentMissionGiver;
		/// <summary>
		/// Holds the givers that have already spoken in the current bubble cycle.
		/// </summary>
		private List<UIArkMechMissionGiverButton> characterMessages = new List<UIArkMechMissionGiverButton>();
		public UIArkMechMissionDetail missionWindow;
		public UIArkMechCampaign campaignWindow;
		public UIArkMechWindowDeployment deploymentWindow;
		[SerializeField]
		private RectTransform uiCharacterMessage;
		[SerializeField]
		private TextMeshProUGUI uiCharacterText;
		[SerializeField]
		private UnityEngine.UI.Image imgBG;
		[SerializeField]
		private GameObject arvusLighterContainer;
		[SerializeField]
		private UIArkMechBackButton btnBackMission;
		[SerializeField]
		private UIArkMechBackButton btnBackDeployment;
		[SerializeField]
		private List<UIArkMechMissionGiverButton> missionGiverButtons;
		[SerializeField]
		private UIArkMechMissionGiverButton faustinius;
		/// <summary>
		/// Holds the handle of the bubble that is playing; null means another bubble may start.
		/// </summary>
		private Coroutine messageCoroutine;
	}
}
