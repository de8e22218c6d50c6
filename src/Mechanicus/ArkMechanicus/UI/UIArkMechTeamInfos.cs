/*
 * Shows one team member's name above its team slot: Init reads the techpriest at the given index
 * from the saved team, and CreateUI puts the name widget in place.
 */
using Mechanicus.Dungeon.HUD;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.ArkMechanicus.UI
{
	public class UIArkMechTeamInfos : MonoBehaviour
	{
		private Mechanicus.ArkMechanicus.Entities.TechpriestData techpriestData;

		GameObject hudLife = null;
		GameObject hudName = null;
		GameObject healButton = null;

		public bool HasTechpriest => (this.techpriestData != null);

		public void Init(int index)
		{
			// Reading by index requires index to be below the team count; UIArkMechWindowTeam
			// enforces this before calling.
			this.techpriestData = SaveManager.Get().dataArk.team.techpriestsData[index];
			this.CreateUI();
		}

		private void CreateUI()
		{
			// The name widget is created once and then reused, so later Init calls only change the
			// text.
			if (this.hudName == null)
			{
				this.hudName = Instantiate(UIArkMechanicus.GetWindow<UIArkMechWindowTeam>().prefabHUDName);
				this.hudName.transform.SetParent(this.transform);
				this.hudName.transform.localScale = Vector3.one;
				(this.hudName.GetComponent<RectTransform>()).localPosition = Vector3.zero + new Vector3(0, 32f);
			}
			HUDEntityName hud = this.hudName.GetComponent<HUDEntityName>();
			hud.SetName(this.techpriestData.firstname + " " + this.techpriestData.lastname);
		}
	}
}
