/*
 * Shows one mission's title and its primary objective: assigning Mission clears the objectives
 * container, adds one objective entry built from the prefab, and sets the localized title.
 */
using System;
using Mechanicus.Data.Missions;
using Mechanicus.Saves;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.UI
{
	public class UIArkMechRewardGoalPanel : MonoBehaviour
	{
		public Text missionTitle;

		private Mission mission;

		public UIArkMechRewardObjective prefabObjective;

		public RectTransform objectivesContainer;

		public Mission Mission
		{
			get
			{
				return mission;
			}
			set
			{
				mission = value;
				Setup();
			}
		}

		private void Setup()
		{
			// Clears earlier entries so repeated assignments don't stack; Destroy only takes
			// effect at frame end.
			for (int index = objectivesContainer.childCount - 1; index >= 0; index--)
			{
				UnityEngine.Object.Destroy(objectivesContainer.GetChild(index).gameObject);
			}
			UIArkMechRewardObjective rewardObjective = UnityEngine.Object.Instantiate(prefabObjective);
			rewardObjective.Setup(mission, mission.primaryObjective);
			rewardObjective.GetComponent<RectTransform>().SetParent(objectivesContainer, false);
			missionTitle.text = I2.Loc.LocalizationManager.GetTranslation(mission.missionName);
		}
	}
}
