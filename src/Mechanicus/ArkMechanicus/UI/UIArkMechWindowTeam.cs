/*
 * Team window: on Select it fills the team name widgets from the saved team and registers static
 * hover callbacks, so slot buttons open troop or techpriest info panels. Leave unregisters the
 * troop slot hover callbacks.
 */
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Saves;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.ArkMechanicus.UI
{
	public class UIArkMechWindowTeam : MonoBehaviour, IArkMechWindow
	{
		public GameObject prefabHUDName;
		public GameObject prefabHUDLife;

		public UIArkMechTroopInfo troopInfo;
		public UIPanel troopInfoPanel;

		public UIArkMechEntityInfo techpriestInfo;
		public UIPanel techpriestPanel;

		public List<UIArkMechTeamInfos> teamInfos = new List<UIArkMechTeamInfos>();

		/// <summary>
		/// Initialises widgets in order until the widgets or the saved techpriests run out; with 4
		/// widgets and 3 techpriests, the fourth widget is not initialised.
		/// </summary>
		private void RefreshTeamInfos()
		{
			int index = 0;
			foreach (UIArkMechTeamInfos _info in teamInfos)
			{
				if (index >= SaveManager.Get().dataArk.team.techpriestsData.Count) break;
				_info.Init(index);
				index++;
			}
		}

		void IArkMechWindow.Init()
		{
		}

		bool IArkMechWindow.IsEnable()
		{
			return this.GetGameObject().activeInHierarchy;
		}

		void IArkMechWindow.Select()
		{
			this.RefreshTeamInfos();

			// The hover handlers are static fields, so they serve whichever window assigned them
			// last.
			HUDArkMechTeamTroopSlotButton.OnEnter = this.OnRollOverTroop;
			HUDArkMechTeamTroopSlotButton.OnExit = this.OnRollOverExitTroop;
			HUDArkMechTeamSlotButton.OnEnter = this.OnRollOverTechpriest;
			HUDArkMechTeamSlotButton.OnExit = this.OnRollOverExitTechpriest;
		}

		void IArkMechWindow.Leave()
		{
			// Only the troop slot handlers are cleared here.
			HUDArkMechTeamTroopSlotButton.OnEnter = null;
			HUDArkMechTeamTroopSlotButton.OnExit = null;
		}

		public GameObject GetGameObject()
		{
			return this.gameObject;
		}

		public IArkMechSector GetSector()
		{
			return ArkMechanicusManager.GetSector<ArkMechSectorTeam>();
		}

		/// <summary>
		/// Hover handlers show the info panel and fill it; the exit handlers only close the panel.
		/// </summary>
		private void OnRollOverTroop(EntityData troop)
		{
			troopInfoPanel.Open();
			troopInfo.Populate(troop);
		}

		private void OnRollOverTechpriest(EntityData entity)
		{
			techpriestPanel.Open();
			techpriestInfo.Populate(entity);
		}

		private void OnRollOverExitTroop()
		{
			troopInfoPanel.Close();
		}

		private void OnRollOverExitTechpriest()
		{
			techpriestPanel.Close();
		}
	}
}
