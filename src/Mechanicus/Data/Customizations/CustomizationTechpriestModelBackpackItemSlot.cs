/*
 * Clones the model's prefabBackpackEquipment under a slot object looked up by name on the model,
 * then shows at most one child of that clone at a time. Cache must run before Initialize, because
 * Initialize parents the clone under containerSlot. Show and Hide then work on the clone's
 * children, which are indexed by name in propsRendrers. Save stores an equipment and level pair,
 * and ShowSavedModel replays it with no material.
 */
using System;
using System.Collections.Generic;
using Mechanicus.Data.Customizations;
using Sirenix.OdinInspector;
using UnityEngine;
using ZenveVik.Utils.Renderers;
using UnityEngine.Animations;
using ZenveVik.Utils;


namespace Mechanicus.Data.Customizations
{
	[Serializable]
	public class CustomizationTechpriestModelBackpackItemSlot
	{
		public SLOT slot;

		[SerializeField]
		string slotName;
		
		[SerializeField, DisableInPlayMode, DisableInEditorMode]
		GameObject containerSlot;
				
		GameObject containerProps;
		/// <summary>
		/// Keyed by each direct child's GameObject name; Dictionary.Add throws if two children
		/// share a name.
		/// </summary>
		Dictionary<string, RendererMaterialSwitcher> propsRendrers;
		
		EQUIPMENT savedEquipment;
		EQUIPMENT_LEVEL savedEquipmentLevel;

		public CustomizationTechpriestModelBackpackItemSlot()
		{
			
		}

		public void Initialize(CustomizationTechpriestModel model)
		{
			this.containerProps = GameObject.Instantiate(model.prefabBackpackEquipment);
			this.containerProps.transform.SetParent(this.containerSlot.transform);
			this.containerProps.transform.localPosition = Vector3.zero;
			this.containerProps.transform.localEulerAngles = Vector3.zero;
			
			this.propsRendrers = new Dictionary<string, RendererMaterialSwitcher>();
			foreach (Transform child in containerProps.transform)
			{
				var rendererSwitcher = new RendererMaterialSwitcher();
				rendererSwitcher.Initialize(child.gameObject);
				this.propsRendrers.Add(child.gameObject.name, rendererSwitcher);
			}
			
			// This default call hides every prop and shows one only if the prefab has a child
			// named NONE_LVL_1.
			Show(EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
		}

		public void Cache(CustomizationTechpriestModel model)
		{
			var foundTransform = model.transform.FindDeepChild(slotName);
			this.containerSlot = foundTransform.gameObject;
		}

		public void Save(EQUIPMENT equipment, EQUIPMENT_LEVEL level)
		{
			savedEquipment = equipment;
			savedEquipmentLevel = level;
		}
		
		public void Show(EQUIPMENT equipment, EQUIPMENT_LEVEL level, Material material = null)
		{
			foreach (Transform child in containerProps.transform)
			{
				child.gameObject.SetActive(false);
			}

			// The key is built from the enum names, e.g. EQUIPMENT.NONE with LVL_1 gives
			// "NONE_LVL_1". There is no fallback to lower levels here.
			this.propsRendrers.TryGetValue($"{equipment}_{level}", out var rendererSwitcher);

			// An unknown pair leaves every child hidden, because the loop above has already turned
			// them all off.
			if (rendererSwitcher == null)
				return;
			
			rendererSwitcher.GetObject().SetActive(true);
			rendererSwitcher.SetMaterial(material);
		}

		public void ShowSavedModel()
		{
			Show(savedEquipment, savedEquipmentLevel);
		}

		public void Hide()
		{
			foreach (Transform child in containerProps.transform)
			{
				child.gameObject.SetActive(false);
			}
		}
	}
}
