/*
 * Summarizes one skill tree branch. It shows the branch's localized name in the main color of its
 * skill type, its icon and background, and one skill button for each unlocked skill.
 */
using Mechanicus.ArkMechanicus;
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.Data.Customizations;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using ZenveVik.AssetLibrary;

public class UIArkMechTechpriestSkillTreeBranchResume : MonoBehaviour {
    [SerializeField]
    private TextMeshProUGUI txtNameDiscipline;
	public Image imgIconDiscipline;
	public Image imgBackgroundDiscipline;
	public UIPrefabContainer skillContainer;

    public void Populate(SkillTreeBranch skillTreeBranch)
    {
        txtNameDiscipline.text = I2LocalizationManager.TranslateAndFormat(skillTreeBranch.branchName);
        txtNameDiscipline.color = AssetLibrary.Get<UILibrary>().GetColorPair(skillTreeBranch.skillType).mainColor;
		imgIconDiscipline.sprite = skillTreeBranch.branchCategoryImage;
		imgBackgroundDiscipline.sprite = skillTreeBranch.branchCategoryBackground;

		// Cleared first so that calling Populate again replaces the buttons instead of adding
		// more.
		skillContainer.Clear();
        foreach (var equippedSkill in skillTreeBranch.GetUnlockedSkills())
        {
			// Created without a parent; Push puts it into the container.
			GameObject equipmentSkillGO = GameObject.Instantiate(AssetLibrary.Get<UILibrary>().prBtnSkill);
			// Each unlocked skill is wrapped in a new SkillInstance bound to EntityEmpty.blank
			// rather than to a real owner, so the button can show it.
			Mechanicus.Dungeon.Data.Skills.ISkill secondSkillInstance = new Mechanicus.Dungeon.Data.Skills.SkillInstance(equippedSkill);
			secondSkillInstance.Initialize(null, Mechanicus.ArkMechanicus.Entities.EntityEmpty.blank);
			equipmentSkillGO.GetComponentInChildren<Mechanicus.Dungeon.UI.IBtnEquipment>().Initialize(null, secondSkillInstance);

			skillContainer.Push(equipmentSkillGO.transform);
        }
    }
}
