/*
 * Holds the outcome of one mission: its state, an awakening gauge and the blueprint, ship skill
 * and troop blueprint rewards. The constructor creates empty lists and immediately resolves the
 * mission's rewards into them, so the mission must be non-null. Deployment capacity is computed on
 * request from the gameplay config and the current save.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Customizations;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Saves;
using System.Collections.Generic;

namespace Mechanicus.Data.Missions
{
	[System.Serializable]
	public class MissionData
	{
		public enum MISSION_STATE
		{
			FAILED,
			SUCCESS,
			PENDING,
		}
		public MISSION_STATE state;
		public Mission mission;
		public DungeonAwakeGauge awakeGauge;
		public List<Blueprint> blueprintRewards;
		public List<ShipSkill> shipSkillRewards;
		public List<TroopBlueprint> troopBlueprintRewards;

		public MissionData(Mission mission, MissionData.MISSION_STATE state)
		{
			this.mission = mission;
			this.state = state;
			this.awakeGauge = new DungeonAwakeGauge();
			this.blueprintRewards = new List<Blueprint>();
			this.shipSkillRewards = new List<ShipSkill>();
			this.troopBlueprintRewards = new List<TroopBlueprint>();

			SetupRewards();
		}
		private void SetupRewards()
		{
			// Each reward is tested against all three reward kinds, and a reward of any other kind
			// adds nothing. Each getter receives the list built so far, and only non-null results
			// are appended.
			foreach(var reward in mission.GetRewards())
			{
				MissionRewardBlueprint missionReward_Blueprint = reward as MissionRewardBlueprint;
				if(missionReward_Blueprint != null)
				{
					var blueprint = missionReward_Blueprint.GetBlueprint(blueprintRewards);
					if(blueprint != null)
					{
						blueprintRewards.Add(blueprint);
					}
				}

				MissionRewardShipSkill missionReward_ShipSkill = reward as MissionRewardShipSkill;
				if (missionReward_ShipSkill != null)
				{
					var shipSkill = missionReward_ShipSkill.GetShipSkill(shipSkillRewards);
					if (shipSkill != null)
					{
						shipSkillRewards.Add(shipSkill);
					}
				}

				MissionRewardTroop missionReward_Troop = reward as MissionRewardTroop;
				if (missionReward_Troop != null)
				{
					var blueprintTroop = missionReward_Troop.GetTroopBlueprint(troopBlueprintRewards);

					if (blueprintTroop != null)
					{
						troopBlueprintRewards.Add(blueprintTroop);
					}
				}
			}
		}
		public int GetDeploymentPoints()
		{
			// Adds the base capacity from the gameplay config to the ark tech bonus in the current
			// save; for example, 6 + 2 gives 8 points.
			return AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.baseMissionDeploymentCapacity + SaveManager.Get().dataArk.tech.additionalDeploymentPoints;
		}
	}
}
