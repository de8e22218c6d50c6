/*
 * Lets a branch header swap the tree's shared discipline label to the branch description on hover
 * and restore the generic text on exit. Banners of branches that are not unlocked are greyed to
 * 0.75 until hovered. Populate must be called before any pointer events, because the fields are
 * set only there.
 */
using Mechanicus.Data.Customizations;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.UI
{
	public class UIArkMechSkillTreeDescription : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
	{

		SkillTreeBranch skillTreeBranch;
		Image branchIcon;
		TextMeshProUGUI description;
		bool unlockedBranch;

		private void Start()
		{
		}

		public void Populate(SkillTreeBranch skillTreeBranch, Image branchIcon, TextMeshProUGUI description, bool unlockedBranch)
		{
			this.skillTreeBranch = skillTreeBranch;
			this.branchIcon = branchIcon;
			this.description = description;
			this.unlockedBranch = unlockedBranch;
			if (unlockedBranch == false)
			{
				branchIcon.color = new Color(0.75f, 0.75f, 0.75f, 1);
			}
		}

		void IPointerEnterHandler.OnPointerEnter(PointerEventData eventData)
		{
			description.text = I2LocalizationManager.TranslateAndFormat(skillTreeBranch.branchDescription);
			// Depends on UIArkMechSkillTree.colorDefault having been captured in that panel's
			// Awake; only the alpha is changed.
			description.color = new Color(UIArkMechSkillTree.colorDefault.r, UIArkMechSkillTree.colorDefault.g, UIArkMechSkillTree.colorDefault.b, 1);
			branchIcon.color = Color.white;
		}

		void IPointerExitHandler.OnPointerExit(PointerEventData eventData)
		{
			description.text = I2.Loc.ScriptLocalization.HUB.Customization_Discipline_Info;
			description.color = new Color(UIArkMechSkillTree.colorDefault.r, UIArkMechSkillTree.colorDefault.g, UIArkMechSkillTree.colorDefault.b, 0.25f);
			if (unlockedBranch == false)
			{
				branchIcon.color = new Color(0.75f, 0.75f, 0.75f, 1);
			}
		}
	}
}
