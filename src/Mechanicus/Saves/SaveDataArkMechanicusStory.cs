/*
 * Stores story-campaign progress: one ended flag per tutorial popup, two tutorial-phase flags, a
 * clamped overall necron countdown, pending and completed missions, unlocked sectors and glyph
 * counts. SetDefaultValues builds a fresh game, and DataLoaded fills in two popup entries that a
 * loaded save left null. Missions move in a cycle. UpdateMissionsState scans every configured
 * mission, keeps a PENDING entry for each one IsMissionAvailable accepts and drops pending entries
 * that stop qualifying. AddMissionDone moves an entry from pending to done, raises the countdown
 * and runs the scan again. Reward lookups search pending entries only.
 */
using Mechanicus.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Data.Customizations;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Data.Missions;
using System.Collections.Generic;
using System.Runtime.Serialization;
using UnityEngine;
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Libraries;
using Mechanicus.ArkMechanicus.Config;
namespace Mechanicus.Saves
{
	/// <summary>
	/// Save slot for the story campaign; most members read or mutate the lists directly, and the
	/// getters hand out the live lists rather than copies.
	/// </summary>
	public class SaveDataArkMechanicusStory : SaveData
	{
		/// <summary>
		/// Phase flags set by EndIntroTutorial and EndBackFromTutorial and read through their
		/// Is...Ended getters.
		/// </summary>
		[SerializeField]
		private bool tutorialIntroEnded;
		[SerializeField]
		private bool tutorialBackEnded;
		/// <summary>
		/// Each popup flag is a separate TutorialState object; SetTutorialPopupValue replaces every
		/// instance rather than editing the existing ones.
		/// </summary>
		public TutorialState tutoHubActionsAwakening;
		public TutorialState tutoHubMissions;
		public TutorialState tutoHubDeployment;
		public TutorialState tutoHubTechWeapons;
		public TutorialState tutoHubTechBackpack;
		public TutorialState tutoHubTechTroops;
		public TutorialState tutoHubTechShip;
		public TutorialState tutoHubTechCanticle;
		public TutorialState tutoHubTeam;
		public TutorialState tutoHubCustomization;
		public TutorialState tutoHubSkills;
		public TutorialState tutoHubLevelUp;
		public TutorialState tutoHubSkillsMulti;
		public TutorialState tutoHubEquipItem;
		public TutorialState tutoExploBegin;
		public TutorialState tutoExploFirstRoom;
		public TutorialState tutoExploEndFirstEvent;
		public TutorialState tutoExploRoomFight;
		public TutorialState tutoExploRoomObjective;
		public TutorialState tutoExploAwakeIncrease;
		public TutorialState tutoExploEndEventFight;
		public TutorialState tutoExploExplained;
		public TutorialState tutoBattleBegin;
		public TutorialState tutoBattleCollectArchive;
		public TutorialState tutoBattleEndTurnDelay;
		public TutorialState tutoBattleServitorHit;
		public TutorialState tutoBattleSelectWeaponAllOutOfRange;
		public TutorialState tutoBattleSelectServoskull;
		public TutorialState tutoBattleNecronRevealLife;
		public TutorialState tutoBattleSelectMoveCognition;
		public TutorialState tutoBattleDamageUnknown;
		public TutorialState tutoBattleKillCritical;
		public TutorialState tutoBattleKillReanimate;
		public TutorialState tutoBattleDesintegrate;
		public TutorialState tutoBattleBeginTurnTP;
		public TutorialState tutoBattleBeginTurnCanUseSkillCognition;
		public TutorialState tutoBattleDataAcquisition;
		public TutorialState tutoBattleDeployment;
		public TutorialState tutoBattleCanticle;
		public TutorialState tutoBattleBeginTurnTroop;
		public TutorialState tutoBattleAggroInMelee;
		public TutorialState tutoBattleOpportunityNecronMove;
		public TutorialState tutoBattleMachineSpirit;
		public TutorialState tutoBattleReinforcement;
		public TutorialState tutoBattleCognitionGauge;
		public TutorialState tutoBattleNoMoreActions;
		public TutorialState tutoBattleBossExplo;
		public TutorialState tutoBattleServitorDie;
		public TutorialState tutoBattleNoosphereView;

		[SerializeField]
		private int overallNecronCountdown;
		/// <summary>
		/// The setter clamps into the MIN/MAX awakening range from GameplayConfig, so assigning a
		/// value above MAX stores MAX. SetDefaultValues writes the backing field directly and
		/// bypasses this clamp.
		/// </summary>
		public int OverallNecronCountdown
		{
			get
			{
				return overallNecronCountdown;
			}
			set
			{
				overallNecronCountdown = value;
				overallNecronCountdown = Mathf.Clamp(overallNecronCountdown, GameplayConfig.MIN_OVERALL_AWAKENING_NECRON, GameplayConfig.MAX_OVERALL_AWAKENING_NECRON);
			}
		}

		/// <summary>
		/// Missions currently offered, each with its own reward lists and awake gauge; rebuilt by
		/// UpdateMissionsState.
		/// </summary>
		[SerializeField]
		private List<MissionData> pendingMissions;
		/// <summary>
		/// Holds finished missions of any state, not just successes; availability checks treat any
		/// entry here as completed.
		/// </summary>
		[SerializeField]
		private List<MissionData> missionsDone;

		[SerializeField]
		private List<SectorConfig> unlockedSectors;

		/// <summary>
		/// Count per glyph, filled by IncreaseGlyph; a glyph with no key has count 0.
		/// </summary>
		[SerializeField]
		private Dictionary<Glyph, int> glyphs;

		/// <summary>
		/// Mutable wrapper around a single ended flag, so callers can hold a popup's state and set
		/// isEnded later.
		/// </summary>
		public class TutorialState
		{
			public bool isEnded;
			public TutorialState(bool isEnded)
			{
				this.isEnded = isEnded;
			}
		}

		[OnSerializing]
		internal void OnSerializingMethod(StreamingContext context)
		{
		}

		[OnDeserialized]
		internal void OnDeserializedMethod(StreamingContext context)
		{
		}

		/// <summary>
		/// New game: both phases and every popup start not ended, the countdown starts at the
		/// new-game value, and all collections start empty.
		/// </summary>
		public override void SetDefaultValues()
		{
			tutorialIntroEnded = false;
			tutorialBackEnded = false;
			SetTutorialPopupValue(false);
			overallNecronCountdown = GameplayConfig.NEW_GAME_OVERALL_AWAKENING_NECRON;
			missionsDone = new List<MissionData>();
			unlockedSectors = new List<SectorConfig>();
			pendingMissions = new List<MissionData>();
			glyphs = new Dictionary<Glyph, int>();
		}

		/// <summary>
		/// Only these two popups are backfilled, and they are marked ended so a loaded save does
		/// not show them. Any other null popup field stays null.
		/// </summary>
		public override void DataLoaded()
		{
			if(tutoExploExplained == null)
			{
				tutoExploExplained = new TutorialState(true);
			}
			if(tutoBattleNoosphereView == null)
			{
				tutoBattleNoosphereView = new TutorialState(true);
			}
		}

		/// <summary>
		/// Assigns the same value to every popup field, creating a new TutorialState for each.
		/// </summary>
		private void SetTutorialPopupValue(bool value)
		{
			tutoHubActionsAwakening = new TutorialState(value);
			tutoHubMissions = new TutorialState(value);
			tutoHubDeployment = new TutorialState(value);
			tutoHubTechWeapons = new TutorialState(value);
			tutoHubTechBackpack = new TutorialState(value);
			tutoHubTechTroops = new TutorialState(value);
			tutoHubTechShip = new TutorialState(value);
			tutoHubTechCanticle = new TutorialState(value);
			tutoHubTeam = new TutorialState(value);
			tutoHubCustomization = new TutorialState(value);
			tutoHubSkills = new TutorialState(value);
			tutoHubLevelUp = new TutorialState(value);
			tutoHubSkillsMulti = new TutorialState(value);
			tutoHubEquipItem = new TutorialState(value);
			tutoExploBegin = new TutorialState(value);
			tutoExploFirstRoom = new TutorialState(value);
			tutoExploEndFirstEvent = new TutorialState(value);
			tutoExploRoomFight = new TutorialState(value);
			tutoExploRoomObjective = new TutorialState(value);
			tutoExploAwakeIncrease = new TutorialState(value);
			tutoExploEndEventFight = new TutorialState(value);
			tutoBattleBegin = new TutorialState(value);
			tutoBattleCollectArchive = new TutorialState(value);
			tutoBattleEndTurnDelay = new TutorialState(value);
			tutoBattleServitorHit = new TutorialState(value);
			tutoBattleSelectWeaponAllOutOfRange = new TutorialState(value);
			tutoBattleSelectServoskull = new TutorialState(value);
			tutoBattleNecronRevealLife = new TutorialState(value);
			tutoBattleSelectMoveCognition = new TutorialState(value);
			tutoBattleDamageUnknown = new TutorialState(value);
			tutoBattleKillCritical = new TutorialState(value);
			tutoBattleKillReanimate = new TutorialState(value);
			tutoBattleDesintegrate = new TutorialState(value);
			tutoBattleBeginTurnTP = new TutorialState(value);
			tutoBattleBeginTurnCanUseSkillCognition = new TutorialState(value);
			tutoBattleDataAcquisition = new TutorialState(value);
			tutoBattleDeployment = new TutorialState(value);
			tutoBattleCanticle = new TutorialState(value);
			tutoBattleBeginTurnTroop = new TutorialState(value);
			tutoBattleAggroInMelee = new TutorialState(value);
			tutoBattleOpportunityNecronMove = new TutorialState(value);
			tutoBattleMachineSpirit = new TutorialState(value);
			tutoBattleReinforcement = new TutorialState(value);
			tutoBattleCognitionGauge = new TutorialState(value);
			tutoBattleNoMoreActions = new TutorialState(value);
			tutoBattleBossExplo = new TutorialState(value);
			tutoExploExplained = new TutorialState(value);
			tutoBattleServitorDie = new TutorialState(value);
			tutoBattleNoosphereView = new TutorialState(value);
		}

		/// <summary>
		/// Leaves the save as it would be after the tutorial: both phases ended, all popups ended,
		/// starting blackstone resources set, and two sectors unlocked. AddUnlockedSector appends
		/// with no duplicate check, so a second call lists those sectors twice.
		/// </summary>
		public void SkipTutorial()
		{
			EndIntroTutorial();
			EndBackFromTutorial();
			SetTutorialPopupValue(true);
			ArkMechanicusConfig.ResourceDataOwned = AssetLibrary.Get<MechanicusLibrary>().gameplayConfig.newGameResourceBlackstone;
			AddUnlockedSector(AssetLibrary.Get<MechanicusLibrary>().agrolekhSector);
			AddUnlockedSector(AssetLibrary.Get<MechanicusLibrary>().ekropisSector);
		}

		public void EndIntroTutorial()
		{
			tutorialIntroEnded = true;
		}
		/// <summary>
		/// Besides the phase flag, this marks the first-exploration popups and the boss-exploration
		/// popup as ended.
		/// </summary>
		public void EndBackFromTutorial()
		{
			tutorialBackEnded = true;
			tutoExploRoomObjective = new TutorialState(true);
			tutoExploBegin = new TutorialState(true);
			tutoExploFirstRoom = new TutorialState(true);
			tutoExploEndFirstEvent = new TutorialState(true);
			tutoBattleBossExplo = new TutorialState(true);
			tutoExploExplained = new TutorialState(true);
		}

		public bool IsIntroTutorialEnded()
		{
			return tutorialIntroEnded;
		}
		public bool IsBackFromTutorialEnded()
		{
			return tutorialBackEnded;
		}

		public List<MissionData> GetMissionsDone()
		{
			return missionsDone;
		}

		/// <summary>
		/// Only a SUCCESS entry counts here, whereas IsMissionAvailable and GetNbMissions count
		/// done entries in any state.
		/// </summary>
		public bool IsMissionDone(Mission mission)
		{
			foreach (MissionData data in missionsDone)
			{
				if (mission == data.mission && data.state == MissionData.MISSION_STATE.SUCCESS)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Reuses the pending entry when there is one, so its rewards and awake gauge carry into
		/// the done list. Otherwise it creates a new entry. The state is then overwritten in both
		/// cases.
		/// </summary>
		public void AddMissionDone(Deployment deployment, Mission mission, MissionData.MISSION_STATE state)
		{
			int index = pendingMissions.FindIndex(md => md.mission == mission);
			MissionData missionData;
			if (index >= 0)
			{
				missionData = pendingMissions[index];
				pendingMissions.RemoveAt(index);
			}
			else
			{
				missionData = new MissionData(mission, state);
			}
			missionData.state = state;
			missionsDone.Add(missionData);
			// The deployment's alarm level is truncated to int before being added, and the
			// ArkMechanicusConfig setter applies whatever bounds it has.
			ArkMechanicusConfig.OverallNecronCountdown += (int)deployment.awakeGauge.GetCurrentAlarmLevel();
			// Rescans availability, since this completion can unlock missions that require it or
			// push the countdown past thresholds.
			UpdateMissionsState();
		}

		/// <summary>
		/// Checks run in order, and the first failing check returns false: countdown at MAX (the
		/// Lord Szaregon mission is exempt); already in the done list in any state; countdown below
		/// the mission's awakening requirement; a required mission with no done entry (a failed one
		/// still counts); then the sector-boss rule. Additional requirements are ANDed without
		/// short-circuit, so every IsRequirementMet call runs.
		/// </summary>
		public bool IsMissionAvailable(Mission mission)
		{
			bool available = true;

			if (ArkMechanicusConfig.OverallNecronCountdown >= GameplayConfig.MAX_OVERALL_AWAKENING_NECRON && mission != AssetLibrary.Get<StoryLibrary>().lordSzaregonMission)
			{
				return false;
			}

			if (missionsDone.Find(d => d.mission == mission) != null)
			{
				return false;
			}
			if (overallNecronCountdown < mission.necronAwakeningRequirement)
			{
				return false;
			}
			if (mission.requiredMissions != null)
			{
				foreach (Mission m in mission.requiredMissions)
				{
					MissionData data = missionsDone.Find(d => d.mission == m);
					if (data == null)
					{
						return false;
					}
				}
			}
			if (mission.additionalRequirements != null)
			{
				foreach (MissionRequirement mr in mission.additionalRequirements)
				{
					available &= mr.IsRequirementMet(mission, this);
				}
			}
			// A sector boss outside the Szaregon tileset needs at least 3 done missions in its
			// tileset; with 2 done the boss stays unavailable.
			if (mission.isSectorBoss && mission.tileset != Room.TILESET.SZAREGON && GetNbMissions(mission.tileset) < 3)
			{
				return false;
			}
			return available;
		}

		/// <summary>
		/// Counts done entries for the tileset whatever their state.
		/// </summary>
		public int GetNbMissions(Room.TILESET tileset)
		{
			int nb = 0;
			foreach (MissionData data in missionsDone)
			{
				if (data.mission.tileset == tileset)
				{
					nb += 1;
				}
			}
			return nb;
		}

		/// <summary>
		/// Sums each done mission's alarm level in the tileset, truncating each value to int before
		/// adding, so 2.7 + 2.7 gives 4, not 5.
		/// </summary>
		public int GetBossAwakeningPercentComplete(Room.TILESET tileset)
		{
			int percentComplete = 0;
			foreach (MissionData data in missionsDone)
			{
				if (data.mission.tileset == tileset)
				{
					percentComplete += (int)data.awakeGauge.GetCurrentAlarmLevel();
				}
			}
			return percentComplete;
		}

		/// <summary>
		/// Runs over every mission from the mission config. An available mission gets a new PENDING
		/// entry if it has none, and a removed mission loses its pending entry.
		/// </summary>
		public void UpdateMissionsState(bool incrementGauge = false)
		{
			foreach (Mission mission in GameConfig.GetMissionConfig().GetAllMissions())
			{
				if (IsMissionAvailable(mission))
				{
					MissionData available = pendingMissions.Find(md => md.mission == mission);
					if (available == null)
					{
						available = new MissionData(mission, MissionData.MISSION_STATE.PENDING);
						pendingMissions.Add(available);
					}
					else if (incrementGauge)
					{
						// With incrementGauge, only missions that were already pending get a
						// raise; Unity's int Random.Range excludes the max, so the raise is 1 to
						// 3. New entries are created without it.
						available.awakeGauge.IncreaseAwakeValue(Random.Range(1, 4));
					}
				}
				else
				{
					MissionData data = pendingMissions.Find(md => md.mission == mission);
					if (data != null)
					{
						pendingMissions.Remove(data);
					}
				}
			}
			pendingMissions.ForEach(m =>
			{
			});
		}

		public List<MissionData> GetAvailableMissionsForCharacter(Character character)
		{
			// Matches the mission giver by reference equality on the pending missions.
			return pendingMissions.FindAll(md => md.mission.missionGiver == character);
		}

		/// <summary>
		/// Collects the sector of every pending mission's tileset, then removes those already
		/// unlocked. The HashSet drops duplicates when several missions share a sector.
		/// </summary>
		public IEnumerable<SectorConfig> GetSectorsToUnlock()
		{
			HashSet<SectorConfig> sectors = new HashSet<SectorConfig>();
			foreach (MissionData data in pendingMissions)
			{
				sectors.Add(AssetLibrary.Get<MechanicusLibrary>().GetSectorConfig(data.mission.tileset));
			}
			foreach (SectorConfig sectorConfig in unlockedSectors)
			{
				sectors.Remove(sectorConfig);
			}
			return sectors;
		}

		public List<SectorConfig> GetUnlockedSectors()
		{
			return unlockedSectors;
		}

		public List<MissionData> GetPendingMissions()
		{
			return pendingMissions;
		}

		public void AddUnlockedSector(SectorConfig sector)
		{
			unlockedSectors.Add(sector);
		}

		/// <summary>
		/// Looks only at pending missions, so a blueprint offered by a mission already done does
		/// not count as picked.
		/// </summary>
		public bool BlueprintAlreadyPicked(Blueprint blueprint)
		{
			foreach (MissionData data in pendingMissions)
			{
				if (data.blueprintRewards.Contains(blueprint))
				{
					return true;
				}
			}
			return false;
		}

		public bool ShipSkillAlreadyPicked(ShipSkill shipSkill)
		{
			foreach (MissionData data in pendingMissions)
			{
				if (data.shipSkillRewards.Contains(shipSkill))
				{
					return true;
				}
			}
			return false;
		}

		public bool TroopBlueprintAlreadyPicked(TroopBlueprint troopBlueprint)
		{
			foreach (MissionData data in pendingMissions)
			{
				if (data.troopBlueprintRewards.Contains(troopBlueprint))
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Runs lazily as an iterator, so the pending list is searched on enumeration, not at call
		/// time. An unknown or non-pending mission yields an empty sequence.
		/// </summary>
		public IEnumerable<Blueprint> GetPendingMissionRewardBlueprints(Mission mission)
		{
			MissionData data = null;
			foreach (MissionData md in pendingMissions)
			{
				if (md.mission == mission)
				{
					data = md;
					break;
				}
			}
			if (data == null)
			{
				yield break;
			}

			foreach (Blueprint blueprint in data.blueprintRewards)
			{
				yield return blueprint;
			}

		}
		/// <summary>
		/// Same lookup as the blueprint version, over ship-skill rewards.
		/// </summary>
		public IEnumerable<ShipSkill> GetPendingMissionRewardShipSkills(Mission mission)
		{
			MissionData data = null;
			foreach (MissionData md in pendingMissions)
			{
				if (md.mission == mission)
				{
					data = md;
					break;
				}
			}
			if (data == null)
			{
				yield break;
			}

			foreach (ShipSkill shipSkill in data.shipSkillRewards)
			{
				yield return shipSkill;
			}

		}
		/// <summary>
		/// Same lookup as the blueprint version, over troop-blueprint rewards.
		/// </summary>
		public IEnumerable<TroopBlueprint> GetPendingMissionRewardTroopBlueprints(Mission mission)
		{
			MissionData data = null;
			foreach (MissionData md in pendingMissions)
			{
				if (md.mission == mission)
				{
					data = md;
					break;
				}
			}
			if (data == null)
			{
				yield break;
			}

			foreach (TroopBlueprint troopBlueprint in data.troopBlueprintRewards)
			{
				yield return troopBlueprint;
			}

		}

		/// <summary>
		/// A null glyph is ignored; the first increase creates the entry with 1, and later ones add
		/// 1.
		/// </summary>
		public void IncreaseGlyph(Glyph glyph)
		{
			if (glyph == null)
			{
				return;
			}

			if (glyphs.ContainsKey(glyph))
			{
				glyphs[glyph] += 1;
			}
			else
			{
				glyphs.Add(glyph, 1);
			}
		}

		/// <summary>
		/// Returns -1 for a null glyph and 0 for a glyph never increased, so -1 tells the caller no
		/// glyph was passed rather than an empty count.
		/// </summary>
		public int GetGlyphCount(Glyph glyph)
		{
			if (glyph == null)
			{
				return -1;
			}

			if (glyphs.ContainsKey(glyph))
			{
				return glyphs[glyph];
			}
			return 0;
		}
	}
}
