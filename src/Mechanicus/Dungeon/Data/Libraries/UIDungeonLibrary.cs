/*
 * Library asset of Unity-serialized UI references: post-effect materials, loading and equipment
 * prefabs, resource item prefabs, faction pointers, victory and defeat camera prefabs and a glyph
 * sprite bank.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.UI;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Libraries
{
	[ScriptExecution(-9999)]
	public class UIDungeonLibrary : ZenveVik.AssetLibrary.AssetLibrary
	{
		/// <summary>
		/// Post-effect materials, one per situation named in the field.
		/// </summary>
		public Material matPostFXHurt;
		public Material matPostFXHurtNecron;
		public Material matPostFXForbidden;
		public Material matPostFXDefeat;
		public Material matPostFXBattleStart;

		public GameObject prefabLoading;
		
		public GameObject prefabBtnEquipment;

		public UIResourceItem prefabResourceItemData;
		public UIResourceItem prefabResourceItemNoosphere;
		public UIResourceItem prefabResourceItemBlackstone;

		/// <summary>
		/// Pointer prefabs, one for each side named in the field.
		/// </summary>
		public NodeDungeonPointer prefabPointerMechanicus;
		public NodeDungeonPointer prefabPointerNecron;

		public GameObject prefabVictoryCamera;
		public GameObject prefabDefeatCamera;

		public SpriteBank glyphBank;
	}
}
