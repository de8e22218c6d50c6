/*
 * Drives the hub team sector. On selection it fills the team slots from the saved techpriests,
 * spawns and places each techpriest's model in its slot, and refreshes every troop slot. Clicking
 * a filled slot is reported through the static HUDArkMechTeamSlotButton event and opens the
 * customization window for that techpriest. The sector owns an FMOD ambiance loop that Init
 * creates, Select starts and disabling stops.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Utils.Fmod;
using FMODUnity;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Customizations;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Libraries;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.ArkMechanicus
{
	public class ArkMechSectorTeam : MonoBehaviour, IArkMechSector
	{
		[SerializeField]
		[DrawWithUnity]
		[EventRef]
		private string fmodAmbianceEvent;

		private FmodEventInstance ambiance;

		public List<ArkMechTeamSlot> teamSlots = new List<ArkMechTeamSlot>();

		public List<ArkMechTroopSlot> troopSlots = new List<ArkMechTroopSlot>();

		private List<GameObject> servitorsObjects = new List<GameObject>();

		private void OnEnable()
		{
			// The static event is subscribed only while enabled and removed in OnDisable, so
			// clicks never reach a disabled sector and re-enabling doesn't add a second handler.
			HUDArkMechTeamSlotButton.OnBtnSlotClick += OnBtnSlotClick;
		}

		private void OnDisable()
		{
			HUDArkMechTeamSlotButton.OnBtnSlotClick -= OnBtnSlotClick;
			ambiance.Stop(2f);
		}

		private void OnBtnSlotClick(int techpriestIndex)
		{
			FmodExtensions.SafePlayOneShotAttached(base.gameObject, "event:/UI/M_UI_Hub_selection_Personnage_pour_Customisation");
			UIArkMechWindowCustomization window = UIArkMechanicus.GetWindow<UIArkMechWindowCustomization>();
			// The index is set before DisplaySectorUI so the window opens on the clicked
			// techpriest; the same index also picks that techpriest's own selection sound below.
			window.techpriestIndex = techpriestIndex;
			FmodExtensions.SafePlayOneShotAttached(base.gameObject, SaveManager.Get().dataArk.team.techpriestsData[techpriestIndex].info.sfxSelectionHub);
			UIArkMechanicus.DisplaySectorUI(window);
		}

		void IArkMechSector.Init()
		{
			ambiance = new FmodEventInstance(fmodAmbianceEvent);
		}

		bool IArkMechSector.IsEnable()
		{
			return GetGameObject().activeInHierarchy;
		}

		void IArkMechSector.Select()
		{
			UITutoStoryManager.Instance.TryOpen(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoHubTeam.messages, SaveManager.Get().dataArk.story.tutoHubTeam);
			ambiance.Start(1f);
			// Slot i shows techpriestsData[i], and the loop stops when the saved techpriests run
			// out; for example, four slots and three techpriests leave the fourth slot untouched
			// by Init.
			int index = 0;
			foreach (ArkMechTeamSlot teamSlot in teamSlots)
			{
				if (index >= SaveManager.Get().dataArk.team.techpriestsData.Count)
				{
					break;
				}
				teamSlot.Init(index);
				TechpriestData techpriestData = SaveManager.Get().dataArk.team.techpriestsData[index];
				StartCoroutine(Spawn(techpriestData, teamSlot));
				index++;
			}
			foreach (ArkMechTroopSlot troopSlot in troopSlots)
			{
				troopSlot.Init();
			}
		}

		private IEnumerator Spawn(TechpriestData techpriestData, ArkMechTeamSlot techpriestSlot)
		{
			if (techpriestData == null || techpriestSlot == null)
			{
				yield break;
			}
			// Waits for the whole spawn coroutine to finish before reading the model, instead of
			// resuming at its first yield.
			yield return StartCoroutine(techpriestData.SpawnTechpriest(techpriestSlot.transform));
			CustomizationTechpriestModel model = techpriestData.GetModel();
			if (!(model == null))
			{
				model.transform.localScale = Vector3.one;
				// Places the model 0.324 units above the slot origin and turned 90 degrees about
				// Y; the HUB trigger is set one frame later.
				model.transform.localPosition = Vector3.zero + new Vector3(0f, 0.324f, 0f);
				model.transform.localEulerAngles = new Vector3(0f, 90f, 0f);
				yield return 0;
				model.Animator.SetTrigger("HUB");
			}
		}

		private IEnumerator SetupEntity(IEntity entity, ArkMechTeamSlot techpriestSlot)
		{
			yield return new WaitForSeconds(1f);
			Component component = entity.GetComponent();
			if ((bool)component)
			{
				component.transform.SetParent(techpriestSlot.transform);
				component.transform.position = techpriestSlot.transform.position;
			}
			else
			{
				Debug.Log("Spawn failed");
			}
		}

		void IArkMechSector.Leave()
		{
			foreach (GameObject servitorsObject in servitorsObjects)
			{
				Object.Destroy(servitorsObject);
			}
		}

		public GameObject GetGameObject()
		{
			return base.gameObject;
		}

		public IArkMechWindow GetWindow()
		{
			return UIArkMechanicus.GetWindow<UIArkMechWindowTeam>();
		}
	}
}
