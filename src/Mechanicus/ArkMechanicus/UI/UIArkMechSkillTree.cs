/*
 * Drives the skill tree panel for one techpriest: Populate fills each branch container with skill
 * or equipment node buttons, and each button adds a closure to OnRefresh that redraws it from the
 * current techpriest data. Clicking a node checks whether a level-up is allowed, then opens the
 * shared confirmation popup. That popup calls back into LevelUpSkill or LevelUpEquipment to spend
 * the resource, raise the level, apply the node, write the tree back into techpriestData and check
 * achievements. Refresh and SaveData are registered as skill tree listeners while the panel is
 * enabled and removed when it is disabled.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Platform;
using Mechanicus.ArkMechanicus.Config;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.Config;
using Mechanicus.Data.Customizations;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Saves;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.UI
{
	public class UIArkMechSkillTree : UIPanel, IUIArkMechTechpriest
	{
		public static Color colorForbidden = Color.red;
		/// <summary>
		/// Read from the description label in Awake, so it holds that label's designer colour;
		/// UIArkMechSkillTreeDescription reuses it to switch the shared label between full and 0.25
		/// alpha.
		/// </summary>
		public static Color colorDefault;

		/// <summary>
		/// Branch container i displays skillTree.branches[i]; containers beyond the branch count
		/// stay empty.
		/// </summary>
		public List<UIFixedItemContainer> branches;
		private TechpriestData techpriestData;
		private SkillTree skillTree;

		[SerializeField] private UIPanel skillTreePopupPanel;
		[SerializeField] private UIArkMechSkillTreePopup skillTreePopup;
		[SerializeField] private TextMeshProUGUI labelDescriptionDiscipline;

		[SerializeField] private UISkillButton skillNodePrefab;
		[SerializeField] private UIArkMechSkillTreeEquipment equipmentNodePrefab;
		
		[SerializeField] private UIArkErrorMessage uiArkErrorMessage;


		/// <summary>
		/// Collects one redraw closure per node button built by SetupBranch; Refresh and LevelUp
		/// invoke all of them.
		/// </summary>
		private event Action OnRefresh;

		private void Awake()
		{
			colorDefault = labelDescriptionDiscipline.color;
		}

		public void Populate(TechpriestData techpriestData)
		{
			this.techpriestData = techpriestData;
			this.skillTree = techpriestData.GetSkillTree();

			// Drops closures bound to buttons from an earlier Populate call, so redraws only reach
			// buttons built in this pass.
			OnRefresh = null;

			for (int i = 0; i < branches.Count; i++)
			{
				if (i >= skillTree.branches.Count) return;

				SkillTreeBranch skillTreeBranch = skillTree.branches[i];
				UIFixedItemContainer container = branches[i];

				SetupBranch(skillTreeBranch, container);
			}

			// Removing the listeners before adding them keeps repeated Populate calls from
			// registering Refresh and SaveData more than once.
			skillTree.UnListen(Refresh);
			skillTree.UnListen(SaveData);

			skillTree.Listen(Refresh);
			skillTree.Listen(SaveData);

			Refresh();
		}

		private void OnEnable()
		{
			if (skillTree == null) return;

			// Populate may run while the panel is disabled, so OnDisable's unregistration is
			// undone here when the panel is shown again.
			skillTree.Listen(Refresh);
			skillTree.Listen(SaveData);
			skillTreePopupPanel.Close(true);
			labelDescriptionDiscipline.text = I2.Loc.ScriptLocalization.HUB.Customization_Discipline_Info;
			// The discipline label returns to the generic info text at quarter alpha, which is the
			// same idle look UIArkMechSkillTreeDescription restores on pointer exit.
			labelDescriptionDiscipline.color = new Color(colorDefault.r, colorDefault.g, colorDefault.b, 0.25f);
		}

		private void OnDisable()
		{
			if (skillTree == null) return;

			skillTree.UnListen(Refresh);
			skillTree.UnListen(SaveData);

			skillTreePopupPanel.Close(true);
		}

		private void OnDestroy()
		{
			OnRefresh = null;
		}

		/// <summary>
		/// Copies the skill tree's current state back into the techpriest record, and is registered
		/// as a skill tree listener next to Refresh.
		/// </summary>
		private void SaveData()
		{
			this.techpriestData.SkillTreeData = this.skillTree.GetData();
		}

		/// <summary>
		/// Node i goes into item slot i of the container; nodes past the slot count are skipped.
		/// Each button hooks its own closure into OnRefresh.
		/// </summary>
		private void SetupBranch(SkillTreeBranch skillTreeBranch, UIFixedItemContainer container)
		{
			container.banner.sprite = skillTreeBranch.branchImage;
			container.title.text = I2LocalizationManager.TranslateAndFormat(skillTreeBranch.branchName);
			int remainingPoint = this.techpriestData.skillTreePoints;
			bool unlockedBranch = false;
			for (int i = 0; i < container.items.Count; i++)
			{
				if (i >= skillTreeBranch.nodes.Count) break;
				if (skillTreeBranch.nodes[i] is SkillTreeNodeSkill)
				{
					SkillTreeNodeSkill nodeSkill = (SkillTreeNodeSkill)skillTreeBranch.nodes[i];
					UISkillButton button = Instantiate(this.skillNodePrefab);
					button.Setup(nodeSkill.GetSkillInstance(this.techpriestData));
					// The lambdas capture nodeSkill, which is declared inside the loop, so each
					// button reports its own node.
					button.OnPressed += () => OnSkillNodeClicked(nodeSkill);
					button.OnEnter += (s) => OnSkillNodeEnter(nodeSkill);
					button.OnExit += () => OnSkillNodeExit(nodeSkill);

					OnRefresh += () => RefreshSkillButton(button, nodeSkill);

					container.items[i].Push(button.transform);
				}
				if (skillTreeBranch.nodes[i] is SkillTreeNodeEquipment)
				{
					UIArkMechSkillTreeEquipment button = Instantiate(equipmentNodePrefab);
					button.Populate(skillTreeBranch.nodes[i] as SkillTreeNodeEquipment, remainingPoint);
					button.OnChooseSlot = this.OnEquipmentNodeChooseSlot;

					// Equipment buttons are redrawn with the techpriest's current skillTreePoints
					// rather than the remainingPoint captured when the branch was built.
					OnRefresh += () => button.Refresh(this.techpriestData.skillTreePoints);

					container.items[i].Push(button.transform);
				}
			}
			UIArkMechSkillTreeDescription uiArkMechSkillTreeDescription = container.GetComponentInChildren<UIArkMechSkillTreeDescription>();
			if(uiArkMechSkillTreeDescription != null)
			{
				uiArkMechSkillTreeDescription.Populate(skillTreeBranch, container.banner, labelDescriptionDiscipline, unlockedBranch);
			}
			// Runs every closure collected so far, including those of earlier branches, so each
			// button shows its current state straight away.
			if (OnRefresh != null)
			{
				OnRefresh();
			}
		}

		private void LevelUp()
		{
			// The cost is read at the old level before AddLevel; at level 3, GetXPForNextLevel(3)
			// is deducted and only then does the level become 4.
			ArkMechanicusConfig.ResourceDataOwned -= AssetLibrary.Get<MechanicusLibrary>().techpriestXpConfig.GetXPForNextLevel(this.techpriestData.level);
			this.techpriestData.AddLevel();
			this.techpriestData.augmentCapacity++;
			if (OnRefresh != null)
			{
				OnRefresh();
			}
		}

		private void OnSkillNodeClicked(SkillTreeNodeSkill nodeSkill)
		{
			// A skill node needs both a level-up allowance and room for another point; failing
			// either shows the forbidden message.
			if (ArkMechanicusConfig.CanLevelUp(techpriestData) == true && nodeSkill.CanAddPoint())
			{
				UITutoStoryManager.Instance.TryOpen(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoHubLevelUp.messages, SaveManager.Get().dataArk.story.tutoHubLevelUp);


				skillTreePopupPanel.Open();
				skillTreePopup.Refresh(this.techpriestData, nodeSkill);
			}
			else
			{
				LevelUpForbidden();
			}
		}


		/// <summary>
		/// Called by the popup's buy button once the player confirms; LevelUp must run first so the
		/// cost is charged at the pre-purchase level.
		/// </summary>
		public void LevelUpSkill(SkillTreeNodeSkill nodeSkill)
		{
			LevelUp();
			
			nodeSkill.AddPoint();
			this.techpriestData.AddSkill(nodeSkill.GetSkillRef());
			// The tree is written back immediately instead of waiting for a listener, so the
			// record is current before Refresh and the achievement check.
			this.techpriestData.SkillTreeData = this.skillTree.GetData();

			Refresh();
			CheckAchievement();
		}

		private void CheckAchievement()
		{
			// One full branch unlocks ACH_BASE_7 and two unlock both; the unlock calls repeat on
			// every later purchase.
			int nb = skillTree.GetData().GetNbFullUnlockedBranches();
			if (nb >= 1)
			{
				Platform.Get().UnlockAchievement(AchievementConfig.ACH_BASE_7);
			}
			if (nb >= 2)
			{
				Platform.Get().UnlockAchievement(AchievementConfig.ACH_BASE_8);
			}
		}

		private void OnSkillNodeEnter(SkillTreeNodeSkill nodeSkill)
		{
			UIArkMechWindowCustomization window = UIArkMechanicus.GetWindow<UIArkMechWindowCustomization>();
			// EntityEmpty.blank is passed instead of the techpriest, so the hover info shows the
			// skill independently of who owns the tree.
			window.skills.ShowSkillInfo(nodeSkill.GetSkillInstance(EntityEmpty.blank));
		}

		private void OnSkillNodeExit(SkillTreeNodeSkill nodeSkill)
		{
			UIArkMechWindowCustomization window = UIArkMechanicus.GetWindow<UIArkMechWindowCustomization>();
			window.skills.HideSkillInfo();
		}

		private void OnEquipmentNodeChooseSlot(SkillTreeNodeEquipment nodeEquipment, SLOT slot)
		{
			// Unlike skill nodes, only the level-up allowance is checked here; slot availability
			// is handled by the equipment button itself.
			if (ArkMechanicusConfig.CanLevelUp(techpriestData) == true)
			{
				UITutoStoryManager.Instance.TryOpen(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoHubLevelUp.messages, SaveManager.Get().dataArk.story.tutoHubLevelUp);

				skillTreePopupPanel.Open();
				skillTreePopup.Refresh(this.techpriestData, nodeEquipment, slot);
			}
			else
			{
				LevelUpForbidden();
			}
		}


		public void LevelUpEquipment(SkillTreeNodeEquipment nodeEquipment, SLOT slot)
		{
			LevelUp();

			nodeEquipment.SelectSlot(slot);
			this.techpriestData.SkillTreeData = this.skillTree.GetData();

			Refresh();
			CheckAchievement();
		}

		/// <summary>
		/// Public because UIArkMechSkillTreeEquipment also calls it when a click is refused.
		/// </summary>
		public void LevelUpForbidden()
		{
			uiArkErrorMessage.Show(I2.Loc.ScriptLocalization.Update1.HUB_Customization_LevelUp_Forbidden, 2);

			UIArkMechanicus.Glitch();
		}

		private void Refresh()
		{
			if (OnRefresh != null) OnRefresh();
		}

		/// <summary>
		/// A node with spent points is always highlighted. Otherwise, because &amp;&amp; binds
		/// tighter than ||, the node is disabled when the techpriest cannot level up or the node is
		/// locked.
		/// </summary>
		private void RefreshSkillButton(UIIconButton button, SkillTreeNodeSkill skillNode)
		{
			button.icon.sprite = skillNode.GetSkillInstance(this.techpriestData).Get<SkillBehaviourIcons>().GetIcon();

			if (skillNode.GetSpentPoint() > 0)
			{
				button.ForceHighlight();
			}
			else
			{
				button.ReleaseHighlight();

				if (ArkMechanicusConfig.CanLevelUp(techpriestData) == false && skillNode.GetSpentPoint() <= 0 || skillNode.unlocked == false)
				{
					button.Disable();

					UIStateButtonSpriteSwapEffect swap = button.GetComponent<UIStateButtonSpriteSwapEffect>();
					// While disabled, the normal and highlight sprites are overwritten with the
					// disabled sprite so hovering gives no feedback; RevertMapper below restores
					// the original mapping.
					swap.stateMap.normal = swap.stateMap.disabled;
					swap.stateMap.highlight = swap.stateMap.disabled;
				}
				else
				{
					button.Enable();
					UIStateButtonSpriteSwapEffect swap = button.GetComponent<UIStateButtonSpriteSwapEffect>();
					swap.RevertMapper();
				}
			}
		}
	}
}
