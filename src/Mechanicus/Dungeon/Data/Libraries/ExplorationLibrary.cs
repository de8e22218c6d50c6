/*
 * Library asset of Unity-serialized references for exploration: a door prefab, node and
 * pointer-preview objects for tech-priest and necron pointers, three cost icons and one room icon
 * object per room kind. It holds fields only, and other code reads them directly.
 */
using ZenveVik.AssetLibrary;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Libraries
{
	[ScriptExecution(-9999)]
	public class ExplorationLibrary : ZenveVik.AssetLibrary.AssetLibrary
	{
		public GameObject prefabDoor;
		public NodeDungeonPointerPreview hudTechpriestPreview;	
		public NodeNecronWarrior nodeNecronWarriorRef;
		public NodeNecronLord nodeNecronLordRef;
		public NodeDungeonPointerPreview hudNecronPreview;
		public NodeDungeonPointerPreview hudNecronLordPreview;
		
		/// <summary>
		/// Cost icons, one for each resource named in the field.
		/// </summary>
		public UINumberedIcon cognitionPointCost;
        public UINumberedIcon dataCost;
        public UINumberedIcon blackstoneCost;
        
        /// <summary>
        /// Room icon objects, one per room kind named in the field.
        /// </summary>
        public GameObject roomIcoObjective;
		public GameObject roomIcoMystery;
		public GameObject roomIcoFight;
		public GameObject roomIcoFightLord;
		public GameObject roomIcoCognition;
		public GameObject roomIcoData;
		public GameObject roomIcoXP;
		public GameObject roomIcoHeal;
		public GameObject roomIcoAwakening;
		public GameObject roomIcoGlyph;

	}
}
