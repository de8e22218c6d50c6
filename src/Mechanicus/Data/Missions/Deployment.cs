/*
 * Records one mission deployment: the troops and canticles sent, the mission, and the results
 * gathered during it, and turns them into a reward total. DataEarnedTotal is recomputed on every
 * read. It adds dataEarned to four reward methods, which read the techpriest and troop result
 * dictionaries, the kill stats and the mission's primary objective rewards. The dictionaries and
 * stats start empty in the constructor and are filled elsewhere.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Config;
using Mechanicus.Data.Canticles;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using UnityEngine;
using ZenveVik.AssetLibrary;

namespace Mechanicus.Data.Missions
{
	[System.Serializable]
	public class Deployment
	{
		[SerializeField]
		public List<EntityData> Troops { get; private set; }

		[SerializeField]
		public List<Canticle> Canticles { get; private set; }

		[SerializeField]
		public Mission Mission { get; private set; }
		/// <summary>
		/// Starts as SUCCESS, so a deployment whose state is never set counts as a success.
		/// </summary>
		public MissionData.MISSION_STATE missionState = MissionData.MISSION_STATE.SUCCESS;
		public int dataEarned;
		public int DataEarnedTotal { get { return dataEarned + GetTechpriestsReward() + GetTroopsReward() + GetNecronsReward() + GetObjectiveReward(); } }
		public DungeonAwakeGauge awakeGauge;
		[System.Serializable]
		public class TechpriestDataResult
		{
			public int currentLife;
			public bool dead;
		}
		public Dictionary<TechpriestData, TechpriestDataResult> techpriestResult;
		[System.Serializable]
		public class TroopDataResult
		{
			public List<int> lifeCurrents = new List<int>();
		}
		public Dictionary<EntityData, TroopDataResult> troopResult;
		public StatsContainer stats;

		/// <summary>
		/// A null canticle list becomes an empty list, but troops and mission are stored exactly as
		/// given.
		/// </summary>
		public Deployment(List<EntityData> troops, List<Canticle> canticles, Mission mission)
		{
			Troops = troops;
			Canticles = canticles;
			Mission = mission;
			if (Canticles == null)
			{
				Canticles = new List<Canticle>();
			}
			techpriestResult = new Dictionary<TechpriestData, TechpriestDataResult>();
			troopResult = new Dictionary<EntityData, TroopDataResult>();
			stats = new StatsContainer();
		}
		/// <summary>
		/// Clears only the three references; results, stats and dataEarned are kept.
		/// DataEarnedTotal reads Mission through GetObjectiveReward, so read it before calling
		/// this.
		/// </summary>
		public void Reset()
		{
			Troops = null;
			Canticles = null;
			Mission = null;
		}
		public int GetTechpriestsReward()
		{
			var total = 0;
			foreach(var t in techpriestResult.Keys)
			{
				// Passes each techpriest's current GetLife() and its max HP attribute, truncated
				// to int. The stored TechpriestDataResult values are not read here.
				total += GameplayConfig.GetTechpriestLifeBlackstoneMalus((int)t.attributes.GetValue<Dungeon.Data.Attributes.AttributeHPMax>(), t.GetLife());
			}
			return total;
		}
		public int GetTroopsReward()
		{
			var total = 0;
			foreach(var t in troopResult.Keys)
			{
				foreach (var life in troopResult[t].lifeCurrents)
				{
					// Makes one GameplayConfig call per recorded life value, so a troop entry with
					// three lives adds three amounts. Each call also uses that troop's max health
					// and deployment cost.
					total += GameplayConfig.GetTroopLifeBlackstoneBonus(life, t.baseData.life.GetRawMax(Data.Entities.EntityLife.TYPE.HEALTH), t.baseData.GetMissionDeploymentCost());
				}
			}
			return total;
		}
		public int GetNecronsReward()
		{
			var total = 0;

			if (stats != null)
			{
				foreach (var type in stats.necronsKilled)
				{
					// Kill types with no necron config are skipped and add nothing; each kill
					// counts as a quantity of one.
					var config = AssetLibrary.Get<MechanicusLibrary>().necronsConfig.GetConfig(type);
					if (config == null)
					{
						continue;
					}
					total += GameplayConfig.GetNecronKilledBonus(config.resourceEndMissionScore, 1);
				}
			}
			return total;
		}
		public int GetObjectiveReward()
		{

			// Only the first MissionRewardData among the primary objective's rewards counts; any
			// later ones are ignored, and having none gives 0.
			foreach (var reward in Mission.primaryObjective.rewards)
			{
				var rewardResource = reward as MissionRewardData;
				if (rewardResource!= null)
				{
					return rewardResource.GetQuantity();
				}
			}
			return 0;
		}

	}
}
