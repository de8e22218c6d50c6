/*
 * Confirmation popup for a skill tree purchase. Each Refresh overload records either a skill node
 * or an equipment node plus slot, shows the next level and cost, and clears the other node field.
 * OnClickBtnBuy then dispatches to the matching level-up method on the skill tree panel. Cancel
 * closes the popup and, for an equipment purchase, reopens that node's slot chooser.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.ArkMechanicus.Config;
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.Data.Customizations;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Saves;
using TMPro;
using UnityEngine;

namespace Mechanicus.ArkMechanicus.UI
{
	public class UIArkMechSkillTreePopup : MonoBehaviour
	{
		private TechpriestData techpriestData;
		private SkillTreeNodeSkill nodeSkill;
		private SkillTreeNodeEquipment nodeEquipment;
		private SLOT slot;

		public TextMeshProUGUI labelLevelup;
		public GameObject skillUnlocked;
		public UIArkMechSkillInfo skillInfo;
		public GameObject armorUnlocked;
		public UIBlueprint blueprint;
		public UIArkMechCostHandler costHandlerLevelup;
		public UIArkMechCostHandler costHandlerRemaining;
		public UIArkMechTechpriestCustomizationGauge customizationGauge;

		private void Start()
		{
		}

		public void Refresh(TechpriestData techpriestData, SkillTreeNodeSkill nodeSkill)
		{
			this.techpriestData = techpriestData;
			this.nodeSkill = nodeSkill;
			// Clearing the equipment node makes OnClickBtnBuy take only the skill branch.
			this.nodeEquipment = null;

			// Shows the level the techpriest will reach, so a level 4 techpriest reads 5.
			this.labelLevelup.text = I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Update1.HUB_Character_PopupLevel_Description, techpriestData.GetName(), techpriestData.level + 1);

			this.skillUnlocked.SetActive(true);
			this.armorUnlocked.SetActive(false);
			skillInfo.Populate(nodeSkill.GetSkillInstance(techpriestData));

			this.costHandlerLevelup.Initialize(AssetLibrary.Get<MechanicusLibrary>().techpriestXpConfig.GetXPForNextLevel(techpriestData.level));
			// Remaining is owned minus the cost at the current level; with 500 owned and a cost of
			// 120 it shows 380.
			this.costHandlerRemaining.Initialize(ArkMechanicusConfig.ResourceDataOwned - AssetLibrary.Get<MechanicusLibrary>().techpriestXpConfig.GetXPForNextLevel(techpriestData.level));

			this.customizationGauge.Populate(techpriestData);
		}

		public void Refresh(TechpriestData techpriestData, SkillTreeNodeEquipment nodeEquipment, SLOT slot)
		{
			this.techpriestData = techpriestData;
			// Clearing the skill node makes OnClickBtnBuy take only the equipment branch.
			this.nodeSkill = null;
			this.nodeEquipment = nodeEquipment;
			this.slot = slot;

			this.labelLevelup.text = I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Update1.HUB_Character_PopupLevel_Description, techpriestData.GetName(), techpriestData.level + 1);

			this.skillUnlocked.SetActive(false);
			this.armorUnlocked.SetActive(true);

			this.blueprint.Initialize(this.nodeEquipment.equipments[slot][0]);
			// Set before blueprint.Refresh so the preview draws the equipment as unlocked.
			this.blueprint.forceUnlock = true;
			this.blueprint.Refresh();

			this.costHandlerLevelup.Initialize(AssetLibrary.Get<MechanicusLibrary>().techpriestXpConfig.GetXPForNextLevel(techpriestData.level));
			this.costHandlerRemaining.Initialize(ArkMechanicusConfig.ResourceDataOwned - AssetLibrary.Get<MechanicusLibrary>().techpriestXpConfig.GetXPForNextLevel(techpriestData.level));

			this.customizationGauge.Populate(techpriestData);
		}

		public void OnClickBtnBuy()
		{
			UIArkMechWindowCustomization windowCustomization = UIArkMechanicus.GetWindow<UIArkMechWindowCustomization>();
			if(this.nodeSkill != null)
			{
				// The panel's level-up spends the resource, raises the level and saves the tree
				// before the popup and tree are closed below.
				windowCustomization.skillTree.LevelUpSkill(this.nodeSkill);
			}
			if (this.nodeEquipment != null)
			{
				windowCustomization.skillTree.LevelUpEquipment(this.nodeEquipment, this.slot);
			}

			UITutoStoryManager.Instance.TryOpen(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoHubSkillsMulti.messages, SaveManager.Get().dataArk.story.tutoHubSkillsMulti);

			GetComponentInParent<UIPanel>().Close();
			windowCustomization.CloseSkillTree();
			windowCustomization.LevelUp();
		}

		public void OnClickBtnCancel()
		{
			GetComponentInParent<UIPanel>().Close();

			UITutoStoryManager.Instance.TryOpen(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoHubSkillsMulti.messages, SaveManager.Get().dataArk.story.tutoHubSkillsMulti);

			//reset the selected button
			UIArkMechWindowCustomization window = UIArkMechanicus.GetWindow<UIArkMechWindowCustomization>();
			// Searches the tree for the equipment button showing the same node, and reopens its
			// slot chooser so cancelling returns the player to that choice; the search stops at
			// the first match.
			UIArkMechSkillTreeEquipment[] components = window.skillTree.GetComponentsInChildren<UIArkMechSkillTreeEquipment>();
			foreach (UIArkMechSkillTreeEquipment component in components)
			{
				if (component.nodeEquipment == this.nodeEquipment)
				{
					component.OnPointerClick();
					return;
				}
			}
		}
	}
}
