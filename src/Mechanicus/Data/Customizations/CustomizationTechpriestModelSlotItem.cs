/*
 * Shows or hides the base meshes of one slot item, plus at most one equipment prop picked from a
 * container of variants. Cache resolves the meshes named in objectsToShow and the optional props
 * and equipment containers on the model. Initialize clones prefabEquipment into the equipment
 * container when no props container exists, and indexes the props by name. It also suffixes POINT_
 * children with the owning slot. The equipment Show picks one prop by slot prefix, equipment and
 * level, falling back to lower levels.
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
	public class CustomizationTechpriestModelSlotItem
	{
		public SLOT_ITEM slotItem;
		
		[SerializeField]
		List<string> objectsToShow;

		/// <summary>
		/// Filled by Cache from objectsToShow. Names not found on the model are skipped, so this
		/// list can be shorter.
		/// </summary>
		[SerializeField, DisableInPlayMode, DisableInEditorMode] 
		List<RendererMaterialSwitcher> cachedObjects;
		
		[SerializeField]
		GameObject prefabEquipment;
		
		[SerializeField]
		string containerEquimentName;
		[SerializeField, DisableInPlayMode, DisableInEditorMode]
		GameObject containerEquiment;
		[SerializeField]
		string containerPropsName;
		[SerializeField, DisableInPlayMode, DisableInEditorMode]
		GameObject containerProps;
		Dictionary<string, RendererMaterialSwitcher> propsRendrers;
		
		EQUIPMENT savedEquipment;
		EQUIPMENT_LEVEL savedEquipmentLevel;
		/// <summary>
		/// Stays NONE, which means no L_ or R_ prefix, unless Initialize finds a props container
		/// and records the owning slot.
		/// </summary>
		SLOT savedSlot = SLOT.NONE;

		public CustomizationTechpriestModelSlotItem()
		{
			
		}

		public void Initialize(CustomizationTechpriestModel model, CustomizationTechpriestModelSlot modelSlot)
		{
			GenerateContainerProps();

			foreach (RendererMaterialSwitcher rendererMaterialSwitcher in cachedObjects)
			{
				rendererMaterialSwitcher.Cache();
			}

			// Runs with slot NONE, before savedSlot is set. It hides every prop and shows the one
			// named NONE_LVL_1, if present.
			Show(EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);

			if (this.containerProps == null)
				return;

			this.savedSlot = modelSlot.slot;
			// The true argument includes inactive objects, and the result also contains
			// containerProps' own transform.
			Transform[] foundPoints = containerProps.GetComponentsInChildren<Transform>(true);
			foreach (Transform foundPoint in foundPoints)
			{
				if (!foundPoint.gameObject.name.StartsWith("POINT_"))
					continue;

				// Appends the slot name, e.g. POINT_Muzzle under TENTACLE_LEFT becomes
				// POINT_Muzzle_TENTACLE_LEFT, so points under different slots get different names.
				foundPoint.gameObject.name = $"{foundPoint.gameObject.name}_{modelSlot.slot}";
			}
		}

		void GenerateContainerProps()
		{
			// Nothing is cloned when there is no prefab or when Cache already found a props
			// container; an existing container is still indexed.
			if (this.prefabEquipment == null || this.containerProps != null)
			{
				CachePropRenderers();
				
				return;
			}
			
			this.containerProps = GameObject.Instantiate(this.prefabEquipment);
			// Needs containerEquiment from Cache, which is null when containerEquimentName is
			// empty.
			this.containerProps.transform.SetParent(this.containerEquiment.transform);
			this.containerProps.transform.localPosition = Vector3.zero;
			this.containerProps.transform.localEulerAngles = Vector3.zero;
			CachePropRenderers();
		}

		void CachePropRenderers()
		{
			if (this.containerProps == null)
				return;

			this.propsRendrers = new Dictionary<string, RendererMaterialSwitcher>();
			// Only direct children are indexed, by GameObject name; a duplicate name makes Add
			// throw.
			foreach (Transform child in containerProps.transform)
			{
				var rendererSwitcher = new RendererMaterialSwitcher();
				rendererSwitcher.Initialize(child.gameObject);
				this.propsRendrers.Add(child.gameObject.name, rendererSwitcher);
			}
		}
		

		public void Cache(CustomizationTechpriestModel model)
		{
			this.cachedObjects = new List<RendererMaterialSwitcher>();
			foreach (string objectToShow in objectsToShow)
			{
				var foundTransform = model.transform.FindDeepChild(objectToShow);
				if (foundTransform != null)
				{
					var rendererSwitcher = new RendererMaterialSwitcher();
					rendererSwitcher.Initialize(foundTransform.gameObject);
					this.cachedObjects.Add(rendererSwitcher);
				}
			}

			// With an empty name the lookup is skipped and containerProps keeps its serialized
			// value.
			if (containerPropsName != string.Empty)
			{
				var foundTransformProps = model.transform.FindDeepChild(containerPropsName);
				this.containerProps = foundTransformProps.gameObject;
			}

			if (containerEquimentName == string.Empty)
			{
				this.containerEquiment = null;
				return;
			}
			
			var foundTransformEquipment = model.transform.FindDeepChild(containerEquimentName);
			this.containerEquiment = foundTransformEquipment.gameObject;
		}

		// Save Equipment for later use
		public void Save(EQUIPMENT equipment, EQUIPMENT_LEVEL level)
		{
			savedEquipment = equipment;
			savedEquipmentLevel = level;
		}
		
		// Show all meshes under the slot Item, using the same material for all of them
		public void Show(Material material = null)
		{
			foreach (RendererMaterialSwitcher cachedObject in this.cachedObjects)
			{
				cachedObject.SetMaterial(material);
				cachedObject.GetObject().SetActive(true);
			}
		}

		// Hide all meshes under the slot Item
		public void Hide()
		{
			foreach (RendererMaterialSwitcher cachedObject in this.cachedObjects)
			{
				cachedObject.GetObject().SetActive(false);
			}
		}
		
		// Show one component of equipment of input (ex: SMG hand mesh)
		// Only one of an entire slot (Left hand or Right hand only)
		public void Show(EQUIPMENT equipment, EQUIPMENT_LEVEL level, Material material = null, SLOT slot = SLOT.NONE)
		{
			if (this.containerProps == null)
				return;

			
			foreach (Transform child in containerProps.transform)
			{
				child.gameObject.SetActive(false);
			}

			// Only the two tentacle slots get a prefix; every other slot, NONE included, uses the
			// plain name.
			string slotString = string.Empty;
			if (slot == SLOT.TENTACLE_LEFT)
			{
				slotString = "L_";
			} else if (slot == SLOT.TENTACLE_RIGHT)
			{
				slotString = "R_";
			}

			// The prefixed name is tried only at the requested level. For tentacle slots, the
			// plain name at that same level is never tried.
			this.propsRendrers.TryGetValue($"{slotString}{equipment}_{level}", out var rendererSwitcher);
			// Fallback steps down through lower level values without the prefix. For a level whose
			// value is 2, the loop tries values 1 and then 0 and stops at the first hit.
			for (int i = (int)level - 1; i >= 0 && rendererSwitcher == null; i--)
			{
				this.propsRendrers.TryGetValue($"{equipment}_{(EQUIPMENT_LEVEL)i}", out rendererSwitcher);
			}

			// If no level matches, every prop stays hidden.
			if (rendererSwitcher == null)
				return;
			
			rendererSwitcher.GetObject().SetActive(true);
			rendererSwitcher.SetMaterial(material);
		}

		public void ShowSavedModel()
		{
			// Uses savedSlot, so tentacle items keep their L_ or R_ prefix when replayed.
			Show(savedEquipment, savedEquipmentLevel, null, savedSlot);
		}

		public override string ToString()
		{
			return base.ToString() + " " + slotItem;
		}
	}
}
