/*
 * Records which saved techpriest a hub team slot shows. Init stores the index and that save entry
 * and activates the slot; until then the index is -1 and HasTechpriest is false.
 */
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.ArkMechanicus
{
	public class ArkMechTeamSlot : MonoBehaviour
	{
		private TechpriestData techpriestData;

		private int techpriestIndex = -1;

		public int TechpriestIndex => techpriestIndex;

		public bool HasTechpriest => techpriestData != null;

		private void Start()
		{
		}

		public void Init(int index)
		{
			techpriestIndex = index;
			techpriestData = SaveManager.Get().dataArk.team.techpriestsData[index];
			base.gameObject.SetActive(value: true);
		}

		public TechpriestData GetTechpriestData()
		{
			return techpriestData;
		}
	}
}
