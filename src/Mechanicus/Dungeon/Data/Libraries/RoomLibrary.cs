/*
 * Library asset holding one Unity-serialized room prefab reference.
 */
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Libraries
{
	[ScriptExecution(-9999)]
	public class RoomLibrary : ZenveVik.AssetLibrary.AssetLibrary
	{
		public GameObject prefabLivingMetal;
	}
}
