/*
 * Holds the libraries loaded at startup. ConfigLibrary sets up DOTween and logging. DungeonLibrary
 * loads every RoomData from Resources and groups the rooms first by tileset, then by room type.
 * GetAvailable picks rooms that have at least one template for a given overall awakening, and
 * falls back to all rooms of that kind when none qualify.
 */
using DG.Tweening;
using Mechanicus.Config.Log;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Entities;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using JetBrains.Annotations;
using Sirenix.OdinInspector;
using Mechanicus.Dungeon.Data.RandomSpawns;

namespace Mechanicus.Dungeon.Data.Libraries {
	[ScriptExecution(-9999)]
	public class ConfigLibrary : AssetLibrary {
		protected override void Initialize() {
			// Turns on DOTween safe mode and sets capacity for 200 tweeners and 200 sequences.
			DOTween.Init(null, true, null).SetCapacity(200, 200);
			// Turns off Unity's default logger before the game's own log is set up.
			Debug.unityLogger.logEnabled = false;
			ZenveVik.Log.Log.Initialize(new LogConfig());
		}
	}

	public class DungeonLibraryTileset {
		/// <summary>
		/// Each list is created on the first Add for its type, so a list that exists is never
		/// empty.
		/// </summary>
		private Dictionary<Room.TYPE, List<RoomData>> roomsByType = new Dictionary<Room.TYPE, List<RoomData>>();

		[CanBeNull]
		public List<RoomData> Get(Room.TYPE type) {
			// On a miss, TryGetValue leaves rooms null, which is why the method is marked
			// CanBeNull.
			roomsByType.TryGetValue(type, out var rooms);
			return rooms;
		}

		public void Add(RoomData roomData) {
			if (!roomsByType.ContainsKey(roomData.type)) roomsByType.Add(roomData.type, new List<RoomData>());
			roomsByType[roomData.type].Add(roomData);
		}
	}

	[ScriptExecution(-9999)]
	public class DungeonLibrary : AssetLibrary {
		[AssetList(Path = "/Data/Players", AutoPopulate = true)]
		public List<Player> players;
		public NecronUnitOrderConfig unitOrder;
		public RagdollConfig ragdollConfig;

		[ShowInInspector] private RoomData[] roomsData;
		[SerializeField] private RandomSpawnConfig defaultRandomSpawnConfig;

		private Dictionary<Room.TILESET, DungeonLibraryTileset> tilesets = new Dictionary<Room.TILESET, DungeonLibraryTileset>();

		protected override void Initialize() {
			base.Initialize();
			LoadRooms();
		}

		[CanBeNull]
		private List<RoomData> Get(Room.TILESET tileset, Room.TYPE type) {
			// Loads the rooms on demand if this is called before Initialize has loaded them.
			if (roomsData == null) LoadRooms();
			tilesets.TryGetValue(tileset, out var tul);
			return tul == null ? null : tul.Get(type);
		}

		[CanBeNull]
		public List<RoomData> GetAvailable(Room.TILESET tileset, Room.TYPE type, int overallAwakening) {
			var library = Get(tileset, type);
			if (library == null) return null;
			var rooms = library.FindAll((t) => {
				if (!t.GetAvailableTemplates(overallAwakening).Any()) return false;
				return true;
			});
			if (rooms.Count > 0) return rooms;
			rooms = library.FindAll((t) => {
				if (!t.GetAvailableTemplates(overallAwakening).Any()) return false;
				return true;
			});
			if (rooms.Count > 0) return rooms;
			else return library;
		}

		private void LoadRooms() {
			// Loads every RoomData under the Resources folder "Rooms" and groups the rooms by
			// tileset, then by type.
			roomsData = Resources.LoadAll<RoomData>("Rooms");

			foreach (var roomData in roomsData) {
				if (!tilesets.ContainsKey(roomData.tileset)) tilesets.Add(roomData.tileset, new DungeonLibraryTileset());
				tilesets[roomData.tileset].Add(roomData);
			}
		}

		public RandomSpawnConfig GetDefaultSpawnConfig() => defaultRandomSpawnConfig;
	}
}
