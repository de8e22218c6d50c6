/*
 * Pairs a room asset, picked from under /Resources/Rooms, with a template string.
 */
using Sirenix.OdinInspector;

namespace Mechanicus.Dungeon.Data.Level
{
	public class DungeonRoomData
	{
		[AssetList(Path = "/Resources/Rooms"), AssetsOnly]
		public RoomData data;

		public string template;
	}
}
