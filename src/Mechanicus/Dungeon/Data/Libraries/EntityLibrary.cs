/*
 * Library asset holding a single Unity-serialized entity configuration reference.
 */
using Mechanicus.Dungeon.Entities;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Libraries
{
	[ScriptExecution(-9999)]
	public class EntityLibrary : ZenveVik.AssetLibrary.AssetLibrary
	{
		public EntityConfig entityConfig;
	}
}
