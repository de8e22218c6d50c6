/*
 * A ScriptableObject asset of tuning values edited in the inspector, together with static formulas
 * that combine those values with the saved necron countdown and the current dungeon state. Several
 * formulas multiply OverallNecronCountdown by 0.01, turning its 0–100 range into a fraction. The
 * planet colors are static values written in 0–255 form and divided down to Unity's 0–1 range.
 */
using UnityEngine;

namespace Mechanicus.Config
{
	[CreateAssetMenu(menuName = "Config/Gameplay")]
    public class GameplayConfig : ScriptableObject
	{

		[Space]
		public float overallAwakeningNecronIntervalMissionDifficulty = 10f;

		[Space]
		public int baseCanticleNumber = 3;
		public int nbGlyphClickToReveal = 1;

		public const int NEW_GAME_OVERALL_AWAKENING_NECRON = 0;
		public const int MIN_OVERALL_AWAKENING_NECRON = 0;
		public const int MAX_OVERALL_AWAKENING_NECRON = 100;

		[Space]
		public int newGameResourceBlackstone = 300;
		public int baseCognitionGaugeSize = 4;
		public int maxAugmentCapacity = 33;
		public int baseMissionDeploymentCapacity = 6;


		[Space]
		public float rewardRandomInterval = 0.1f;
		public float rewardRandomIntervalBlackstone = 0.09f;

		[Space]
		public int fieldOfViewMinimumPoints = 3;

		[Space]
		public int rewardMissionBlackstoneMin = 50;
		public int rewardMissionBlackstoneMax = 200;
		[Space]
		public int rewardEventBlackstoneMin = 10;
		public int rewardEventBlackstoneMax = 50;
		public int rewardEventCognitionAddMin = 1;
		public int rewardEventCognitionAddMax = 3;
		public int rewardEventCognitionSubtractMin = 1;
		public int rewardEventCognitionSubtractMax = 3;
		public int rewardEventDamageMin = 2;
		public int rewardEventDamageMax = 5;
		public int rewardEventDamageGroupMin = 1;
		public int rewardEventDamageGroupMax = 3;
		public int rewardEventHealMin = 2;
		public int rewardEventHealMax = 5;
		public int rewardEventHealGroupMin = 1;
		public int rewardEventHealGroupMax = 3;
		public int rewardEventAwakeningIncreaseMin = 3;
		public int rewardEventAwakeningIncreaseMax = 6;
		public int rewardEventAwakeningDecreaseMin = 3;
		public int rewardEventAwakeningDecreaseMax = 5;
		[Space]
		public int rewardNecronPropsDestroyAwakeLevelReduce = 2;
		[SerializeField]
		private int rewardNecronPropsScannedBlackstone = 25;

		/// <summary>
		/// Scales the base reward by countdown percent, truncating the added part: a base of 25 at
		/// countdown 40 gives 25 + 10 = 35, and at countdown 10 gives 25 + (int)2.5 = 27.
		/// </summary>
		public int GetRewardNecronPropsScannedBlackstone() => rewardNecronPropsScannedBlackstone + (int)(rewardNecronPropsScannedBlackstone * Saves.SaveManager.Get().dataArk.story.OverallNecronCountdown * 0.01f);

		#region gameplay function

		/// <summary>
		/// Returns a non-positive value when current life is not above max: max 12 and current 9
		/// gives a loss of 3 and a malus of -30; at full life it is 0.
		/// </summary>
		public static int GetTechpriestLifeBlackstoneMalus(int lifeMax, int lifeCurrent)
		{
			int lifeLost = lifeMax - lifeCurrent;
			int malus = 10 * (-lifeLost);
			return malus;
		}

		/// <summary>
		/// Full or higher life gives 80% of the cost rounded up, any partial life gives 50% rounded
		/// up (25 becomes 13), and zero life gives 0. With lifeMax 0, a positive current divides to
		/// infinity and takes the 80% branch, while 0/0 is NaN, which fails both tests and returns
		/// 0.
		/// </summary>
		public static int GetTroopLifeBlackstoneBonus(int lifeCurrent, int lifeMax, int baseCost)
		{
			float completeRelative = (float)lifeCurrent / lifeMax;
			if (completeRelative >= 1)
			{
				return Mathf.CeilToInt(baseCost * 0.8f);
			}

			if (completeRelative > 0)
			{
				return Mathf.CeilToInt(baseCost * 0.5f);
			}

			return 0;
		}

		public static int GetNecronKilledBonus(int score, int nbKilled)
		{
			return score * nbKilled;
		}

		/// <summary>
		/// Not clamped: countdown 0 gives 0.15 and countdown 100 gives 1.15.
		/// </summary>
		public static float GetBlueprintQuality()
		{
			return Saves.SaveManager.Get().dataArk.story.OverallNecronCountdown * 0.01f + 0.15f;
		}

		/// <summary>
		/// Entering an already visited room is free; any other room costs 2.
		/// </summary>
		public static int GetVisitRoomAwakeCost(Vector2 roomPosition)
		{
			return Dungeon.Data.Level.DungeonManager.GetMechanicus().data.visitedRooms.Contains(roomPosition) ? 0 : 2;
		}

		/// <summary>
		/// Countdown percent plus a random offset of up to ±0.2, clamped to 0–1; countdown 10 can
		/// give anything from 0 to 0.3.
		/// </summary>
		public static float GetEventRewardQuality()
		{
			return Mathf.Clamp01(Saves.SaveManager.Get().dataArk.story.OverallNecronCountdown * 0.01f + UnityEngine.Random.Range(-0.2f, 0.2f));
		}

		/// <summary>
		/// One extra fight per full 10 points above the mission's requirement, capped at 3:
		/// countdown 55 with requirement 20 gives floor(3.5) = 3, and 45 gives 2.
		/// </summary>
		public static int GetAdditionalFights()
		{
			float relative = Saves.SaveManager.Get().dataArk.story.OverallNecronCountdown - Mechanicus.Dungeon.Data.Level.DungeonManager.mission.necronAwakeningRequirement;
			return relative > 0 ? Mathf.Clamp(Mathf.FloorToInt(relative / 10), 0, 3) : 0;
		}

		#endregion

		#region DesignValue

		#region Planet

		public static Color marsPrimaryColor = new Color(203f/255, 39f/255, 39f/255, 1);
		public static float marsPrimaryIntensity = 0;
		public static Color marsSecondaryColor = new Color(210f/255, 182f/255, 178f/255, 1);

		public static Color metalicaPrimaryColor = new Color(255f / 255, 255f / 255, 255f / 255, 1);
		public static float metalicaPrimaryIntensity = 0;
		public static Color metalicaSecondaryColor = new Color(203f / 255, 39f / 255, 39f / 255, 1);

		public static Color ryzaPrimaryColor = new Color(255f / 255, 79f / 255, 0f / 255, 1);
		public static float ryzaPrimaryIntensity = 0.524f;
		public static Color ryzaSecondaryColor = new Color(203f / 255, 39f / 255, 39f / 255, 1);

		#endregion

		#endregion
	}
}
