/*
 * Config asset for one troop: type, tier, quality in 0..1, cost, troop data and a required
 * blueprint. Unlock state is read from the team in the current save.
 */
using Mechanicus.Data.Entities;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Data.Customizations
{
	[CreateAssetMenu(menuName = "Config/Customization/TroopBlueprint")]
	public class TroopBlueprint : SerializedScriptableObject
	{
		public EntityDataBase.TYPE type;
		public int tier;
		[Range(0, 1)]
		public float quality;
		public int cost;
		public EntityControllableDataBase troop;
		public TroopBlueprint requireTroop;
		
		public bool IsUnlocked()
		{
			return SaveManager.Get().dataArk.team.IsTroopUnlocked(this);
		}
	}
}
