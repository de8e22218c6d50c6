/*
 * Builds one objective row: a toggle with the objective's name, checked only when the objective
 * has succeeded, and a strip of reward items. Blueprint, ship skill and troop rewards come from
 * the save's pending rewards for the mission, in that order. The objective's own reward list
 * supplies only the other kinds, appended last.
 */
using System;
using Mechanicus.Data.Customizations;
using Mechanicus.Data.Missions;
using Mechanicus.Saves;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.UI
{
	public class UIArkMechRewardObjective : MonoBehaviour
	{
		public Toggle prefabObjective;

		public RectTransform objectiveContainer;

		public UIArkMechRewardItem prefabReward;

		public RectTransform rewardContainer;

		private Mission mission;

		public void Setup(Mission mission, MissionObjective objective)
		{
			this.mission = mission;
			Text componentInChildren;
			Toggle toggle = UnityEngine.Object.Instantiate(prefabObjective);
			componentInChildren = toggle.GetComponentInChildren<Text>();
			// Passing false to SetParent keeps the prefab's local layout values instead of
			// preserving its world position.
			toggle.GetComponent<RectTransform>().SetParent(objectiveContainer, false);
			componentInChildren.text = objective.GetObjective().GetName();
			toggle.isOn = (objective.GetObjective().GetState() == Objective.STATE.SUCCESS);
			// Each pending entry is wrapped in a new reward object so the shared item view can
			// display it like any other reward.
			foreach (Blueprint pendingMissionRewardBlueprint in SaveManager.Get().dataArk.story.GetPendingMissionRewardBlueprints(mission))
			{
				MissionRewardBlueprint reward = new MissionRewardBlueprint(pendingMissionRewardBlueprint);
				UIArkMechRewardItem rewardItem = UnityEngine.Object.Instantiate(prefabReward);
				rewardItem.Setup(reward);
				rewardItem.GetComponent<RectTransform>().SetParent(rewardContainer, false);
			}
			foreach (ShipSkill pendingMissionRewardShipSkill in SaveManager.Get().dataArk.story.GetPendingMissionRewardShipSkills(mission))
			{
				MissionRewardShipSkill reward2 = new MissionRewardShipSkill(pendingMissionRewardShipSkill);
				UIArkMechRewardItem uIArkMechRewardItem2 = UnityEngine.Object.Instantiate(prefabReward);
				uIArkMechRewardItem2.Setup(reward2);
				uIArkMechRewardItem2.GetComponent<RectTransform>().SetParent(rewardContainer, false);
			}
			foreach (TroopBlueprint pendingMissionRewardTroopBlueprint in SaveManager.Get().dataArk.story.GetPendingMissionRewardTroopBlueprints(mission))
			{
				MissionRewardTroop reward3 = new MissionRewardTroop(pendingMissionRewardTroopBlueprint);
				UIArkMechRewardItem uIArkMechRewardItem3 = UnityEngine.Object.Instantiate(prefabReward);
				uIArkMechRewardItem3.Setup(reward3);
				uIArkMechRewardItem3.GetComponent<RectTransform>().SetParent(rewardContainer, false);
			}
			// Blueprint, ship skill and troop entries are skipped here because those kinds are
			// drawn only from the pending lists above; every other reward type is shown as listed.
			foreach (MissionReward reward2 in objective.rewards)
			{
				if (reward2 is MissionRewardBlueprint || reward2 is MissionRewardShipSkill || reward2 is MissionRewardTroop)
				{
					continue;
				}
				UIArkMechRewardItem uIArkMechRewardItem4 = UnityEngine.Object.Instantiate(prefabReward);
				uIArkMechRewardItem4.Setup(reward2);
				uIArkMechRewardItem4.GetComponent<RectTransform>().SetParent(rewardContainer, false);
			}
		}
	}
}
