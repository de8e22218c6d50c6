/*
 * Builds a list of branch summaries from a techpriest's skill tree, adding one only for each
 * branch with at least one unlocked skill. HasUnlockedSkills applies the same test and returns at
 * the first match, so callers can know whether Populate would add anything.
 */
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.ArkMechanicus.UI;
using UnityEngine;

public class UIArkMechTechpriestSkillTreeResume : UIPrefabContainer, IUIArkMechTechpriest {
	public UIArkMechTechpriestSkillTreeBranchResume branchPrefab;

    public void Populate(TechpriestData techpriestData)
    {
        // Cleared first, so repeated calls replace the list.
        Clear();
        foreach (var branch in techpriestData.GetSkillTree().branches)
        {
            if (branch.GetUnlockedSkills().Count > 0)
            {
                // Created without a parent, filled, then placed in the container by Push.
                UIArkMechTechpriestSkillTreeBranchResume branchGameObject = GameObject.Instantiate<UIArkMechTechpriestSkillTreeBranchResume>(branchPrefab);
                branchGameObject.Populate(branch);

                Push(branchGameObject.transform);
            }
        }
    }

    public bool HasUnlockedSkills(TechpriestData techpriestData)
    {
        foreach (var branch in techpriestData.GetSkillTree().branches)
        {
            if (branch.GetUnlockedSkills().Count > 0)
            {
                return true;
            }
        }
        return false;
    }
}
