/*
 * Drives the hub shop sector. On selection it spawns a default techpriest under
 * techpriestContainer, paints every renderer with the hologram material, and keeps the result as
 * the preview model. Shop UI then calls Preview to dress that model in one piece of equipment,
 * ResetPreview to return to the saved look, and Show/HidePreview to toggle it. An FMOD ambiance
 * loop is created in Init, started on Select and stopped on disable.
 */
using ZenveVik.Utils.Fmod;
using FMODUnity;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Data.Customizations;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using System.Linq;
using UnityEngine;

namespace Mechanicus.ArkMechanicus
{
	public class ArkMechSectorShop : MonoBehaviour, IArkMechSector
	{
		public Transform techpriestContainer;

		public Material matHologram;

		public CustomizationTechpriestModel model;

		[SerializeField]
		[DrawWithUnity]
		[EventRef]
		private string fmodAmbianceEvent;

		private FmodEventInstance ambiance;

		private void OnDisable()
		{
			ambiance.Stop(2f);
		}

		void IArkMechSector.Init()
		{
			ambiance = new FmodEventInstance(fmodAmbianceEvent);
		}

		bool IArkMechSector.IsEnable()
		{
			return GetGameObject().activeInHierarchy;
		}

		void IArkMechSector.Select()
		{
			ambiance.Start(1f);
			if (model != null)
			{
				// Each Select replaces the previous preview model, so repeated visits don't stack
				// models.
				Object.Destroy(model.gameObject);
			}
			TechpriestData techpriestData = EntityData.CreateDefault(EntityDataBase.TYPE.TECHPRIEST) as TechpriestData;
			StartCoroutine(techpriestData.SpawnTechpriest(techpriestContainer));
			// StartCoroutine runs the spawn coroutine up to its first yield before returning, and
			// the model is read right after that.
			model = techpriestData.GetModel();
			model.transform.localPosition = Vector3.zero;
			model.transform.localScale = Vector3.one;
			model.transform.localEulerAngles = Vector3.zero;
			Renderer[] componentsInChildren = model.GetComponentsInChildren<Renderer>();
			foreach (Renderer meshRenderer in componentsInChildren)
			{
				meshRenderer.material = matHologram;
			}
		}

		public void ShowPreview()
		{
			if (!(model == null))
			{
				model.gameObject.SetActive(value: true);
			}
		}

		public void HidePreview()
		{
			if (!(model == null))
			{
				model.gameObject.SetActive(value: false);
			}
		}

		/// <summary>
		/// Needs Select to have run first, since model is used without a null check; First() throws
		/// when the behaviour reports no available slots.
		/// </summary>
		public void Preview(Mechanicus.Dungeon.Data.Equipments.Equipment customizationConfigEquipment)
		{
			IEquipment equipment = new EquipmentInstance(customizationConfigEquipment);
			equipment.Initialize(EntityEmpty.blank);
			EquipmentBehaviourModelCustomizeTechpriest equipmentBehaviourModelCustomizeTechpriest = equipment.Get<EquipmentBehaviourModelCustomizeTechpriest>();
			model.Show(equipmentBehaviourModelCustomizeTechpriest.GetAvailableSlots().First(), equipmentBehaviourModelCustomizeTechpriest.GetSlotItem(), equipmentBehaviourModelCustomizeTechpriest.GetEquipmentType(), equipmentBehaviourModelCustomizeTechpriest.GetEquipmentLevel());
		}

		public void ResetPreview()
		{
			// The hologram material is reapplied after restoring the saved look, so the preview
			// keeps the appearance Select gave it.
			model.ShowSavedModel();
			Renderer[] componentsInChildren = model.GetComponentsInChildren<Renderer>();
			foreach (Renderer meshRenderer in componentsInChildren)
			{
				meshRenderer.material = matHologram;
			}
		}

		void IArkMechSector.Leave()
		{
		}

		public GameObject GetGameObject()
		{
			return base.gameObject;
		}

		public IArkMechWindow GetWindow()
		{
			return UIArkMechanicus.GetWindow<UIArkMechWindowShop>();
		}
	}
}
