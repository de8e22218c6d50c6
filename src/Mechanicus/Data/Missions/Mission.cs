/*
 * Defines a mission as an editor-created asset: localized text terms, dialog lists, unlock
 * requirements, dungeon generation settings and one primary objective that carries the rewards.
 * Lookup methods expose that objective as a sequence of at most one item, which GetRewards and
 * GetObjective walk. Difficulty comes from an optional override or, failing that, from how many
 * fight events the objective lists. The spawn config falls back to a library default when the
 * asset leaves it unset, and the necron types draw on that config.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Utils.I2Localization;
using InspectorAttributes;
using JetBrains.Annotations;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Customizations;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.RandomSpawns;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using System;
using System.Collections.Generic;
using UnityEngine;
using static Mechanicus.ArkMechanicus.UI.StoryManager;

namespace Mechanicus.Data.Missions
{
	[CreateAssetMenu(menuName = "Config/Mission")]
	public class Mission : SerializedScriptableObject
	{
		[NodeStyleGroup(3, "Description", 0)]
		public Character missionGiver;
		[I2LocTermsPopup("Missions/", "Name", null), NodeStyleGroup("Description", 0)]
		public string missionName;
		[I2LocTermsPopup("Missions/", "Description", null), NodeStyleGroup("Description", 0)]
		public string missionDescription;
		[NodeStyleGroup("Description", 0)]
		public bool missionSuccessHide = false;
		/// <summary>
		/// Hidden in the inspector while missionSuccessHide is true; missionFail below behaves the
		/// same way with missionFailHide.
		/// </summary>
		[I2LocTermsPopup("Missions/", "Success", null), NodeStyleGroup("Description", 0), HideIf("missionSuccessHide", true)]
		public string missionSuccess;
		[NodeStyleGroup("Description", 0)]
		public bool missionFailHide = false;
		[I2LocTermsPopup("Missions/", "Fail", null), NodeStyleGroup("Description", 0), HideIf("missionFailHide", true)]
		public string missionFail;
		[NodeStyleGroup("Description", 0)]
		public Room.TILESET tileset;
		[NodeStyleGroup("Description", 0)]
		public Vector3 coordinates;
		[NodeStyleGroup("Description", 0)]
		public float angleY;
		[I2LocTermsPopup("Missions_Dialog/", "Intro", null), NodeStyleGroup("Description", 0)]
		public string introMessage;
		[NodeStyleGroup("Description", 0)]
		public bool isTutorial;
		[NodeStyleGroup("Description", 0)]
		public bool isSectorBoss;
		[NodeStyleGroup("Description", 0)]
		public bool cantEvacuate;
		[NodeStyleGroup(6, "Intro Dialog", 0)]
		public List<StoryMessage> introDialog = new List<StoryMessage>();

		[NodeStyleGroup(6, "Map Dialog", 0)]
		public List<StoryMessage> mapDialog = new List<StoryMessage>();

		[NodeStyleGroup("Requirement", 0), AssetsOnly]
		public List<Mission> requiredMissions = new List<Mission>();
		[NodeStyleGroup("Requirement", 0)]
		public List<MissionRequirement> additionalRequirements = new List<MissionRequirement>();

		[NodeStyleGroup(2, "Requirement", 0), NodeStyle(3), SerializeField]
		private RandomSpawnConfig randomSpawnConfig;
		[NodeStyleGroup(2, "Requirement", 0)]
		[SerializeField]
		private List<EntityDataBase.TYPE> necronAvailableTypeToAdd;
		/// <summary>
		/// When true, GetAvailableNecronTypes ignores the spawn config and returns only
		/// necronAvailableTypeToAdd.
		/// </summary>
		[NodeStyleGroup(2, "Requirement", 0)]
		[SerializeField]
		private bool necronAvailableTypeHide = false;
		[NodeStyleGroup(2, "Requirement", 0), NodeStyle(3), Range(0f, 100f)]
		public float necronAwakeningRequirement = 0f;
		/// <summary>
		/// Null means no override, and GetDifficulty then derives the difficulty from the fight
		/// count.
		/// </summary>
		[NodeStyleGroup(2, "Requirement", 0), NodeStyle(3), SerializeField]
		private BattleManager.DIFFICULTY? overrideDifficulty;

		[NodeStyleGroup(1, "Objectives", 0), HideLabel, HideReferenceObjectPicker]
		public MissionObjective primaryObjective;
		[NodeStyleGroup(5, "Dungeon", 0)]
		public bool disableAwakeningGauge;
		[NodeStyleGroup("Dungeon", 0)]
		public bool straightLine;
		[NodeStyleGroup("Dungeon", 0)]
		public int minNbRooms;
		[NodeStyleGroup("Dungeon", 0)]
		public int nbHiddenEvents;
		[NodeStyleGroup("Dungeon", 0)]
		public int minAutoFights;
		[NodeStyleGroup("Dungeon", 0)]
		public int minGlyphEvents;

		[NodeStyleGroup("Dungeon", 0)]
		public bool overrideSeed = false;
		/// <summary>
		/// Shown in the inspector only while overrideSeed is true.
		/// </summary>
		[NodeStyleGroup("Dungeon", 0), ShowIf("overrideSeed", true)]
		public int seed;

		[NodeStyleGroup("Dungeon", 0)]
		public List<DungeonEvent> customEvents = new List<DungeonEvent>();

		public Cinematic cinematicPrefab;

		[NodeStyleGroup(6, "Success Dialog", 0)]
		public List<StoryMessage> successDialog = new List<StoryMessage>();
		[NodeStyleGroup(6, "Fail Dialog", 0)]
		public List<StoryMessage> failDialog = new List<StoryMessage>();

		void OnEnable()
		{
		}

		/// <summary>
		/// Yields nothing when primaryObjective or its inner objective is missing, and exactly one
		/// item otherwise.
		/// </summary>
		public IEnumerable<ObjectiveDungeon> GetObjectives()
		{
			if (primaryObjective != null && primaryObjective.GetObjective() != null) yield return primaryObjective.GetObjective();
		}

		IEnumerable<MissionObjective> GetMissionObjectives()
		{
			if (primaryObjective != null && primaryObjective.GetObjective() != null) yield return primaryObjective;
		}

		/// <summary>
		/// Flattens the rewards of the objectives from GetMissionObjectives. A primary objective
		/// whose inner objective is null therefore contributes no rewards, even if its list has
		/// entries.
		/// </summary>
		public IEnumerable<MissionReward> GetRewards()
		{
			foreach (var objective in GetMissionObjectives())
			{
				foreach (var reward in objective.rewards)
				{
					yield return reward;
				}
			}
		}

		[CanBeNull]
		public Objective GetObjective(Guid guid)
		{
			// Guid.Empty matches nothing and returns null without searching.
			if (guid == Guid.Empty)
			{
				return null;
			}
			foreach (Objective objective in GetObjectives())
			{
				if (objective.GetGuid().Equals(guid))
				{
					return objective;
				}
			}
			return null;
		}

		/// <summary>
		/// Counts only FIGHT events in the primary objective's event list, skipping null entries.
		/// Unlike GetObjectives, it reads primaryObjective without a null check, so the objective
		/// must be set.
		/// </summary>
		public int GetNbFights()
		{
			int nbFights = 0;

			foreach (var e in primaryObjective.completeSpecificsEvents.dungeonEvents)
			{
				if (e == null)
				{
					continue;
				}
				if (e.type == DungeonEvent.TYPE.FIGHT)
				{
					nbFights++;
				}
			}

			return nbFights;
		}
		public BattleManager.DIFFICULTY GetDifficulty()
		{
			if (overrideDifficulty != null)
			{
				return overrideDifficulty.Value;
			}

			var nbFights = GetNbFights();
			// Example: two fights give MEDIUM and three give HARD. Four or more fall back to
			// MEDIUM rather than rising further.
			switch (nbFights)
			{
				case 0:
					return BattleManager.DIFFICULTY.VERY_EASY;
				case 1:
					return BattleManager.DIFFICULTY.EASY;
				case 2:
					return BattleManager.DIFFICULTY.MEDIUM;
				case 3:
					return BattleManager.DIFFICULTY.HARD;
				default:
					return BattleManager.DIFFICULTY.MEDIUM;
			}
		}
		public RandomSpawnConfig GetRandomSpawnConfig()
		{
			if (randomSpawnConfig == null)
			{
				// An unset spawn config falls back to the dungeon library's default one.
				return AssetLibrary.Get<DungeonLibrary>().GetDefaultSpawnConfig();
			}
			return randomSpawnConfig;
		}
		public HashSet<EntityDataBase.TYPE> GetAvailableNecronTypes()
		{
			// The HashSet merges duplicates. Adding {A} to a spawn config offering {A, B} gives
			// {A, B}; with necronAvailableTypeHide set the result is just {A}.
			var availableNecrons = new HashSet<EntityDataBase.TYPE>();
			if (necronAvailableTypeToAdd != null)
			{
				availableNecrons.UnionWith(necronAvailableTypeToAdd);
			}
			if (!necronAvailableTypeHide)
			{
				availableNecrons.UnionWith(GetRandomSpawnConfig().GetAvailableTypes());
			}
			return availableNecrons;
		}
	}
}
