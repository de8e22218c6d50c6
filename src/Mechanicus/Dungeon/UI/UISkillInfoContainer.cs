/*
 * Hosts at most one skill info panel, instantiated from the default prefab or from the skill's
 * customSkillInfo prefab when one is set. Show with a different skill calls Hide first, then
 * builds a fresh panel at the local origin; with the same skill it keeps the panel and only
 * reinitializes it. ShowFull then also calls the panel's Show. Hide destroys the panel, forgets
 * the skill and deactivates this object; Refresh forwards to the current panel if there is one.
 */
using Mechanicus.Dungeon.Data.Skills;
using UnityEngine;

namespace Mechanicus.Dungeon.UI {
	public class UISkillInfoContainer : MonoBehaviour, IUIElement {
		[SerializeField]
		GameObject prefabSkillInfo;
		
		[SerializeField]
		GameObject skillInfoContainer;

		ISkill currentSkill = null;

		GameObject currentSkillInfoBase = null;
		
		public void Initialize() {
		}

		public void Hide() {
			if (currentSkillInfoBase != null) {
				Destroy(currentSkillInfoBase.gameObject);
			}

			currentSkill = null;
			
			gameObject.SetActive(false);
		}

		public void ShowFull(ISkill skill) {
			if (skill == null) {
				return;
			}
			Show(skill);
			currentSkillInfoBase.GetComponent<IUISkillInfo>().Show();
		}
		
		void Show(ISkill skill) {
			if (skill != currentSkill) {
				Hide();
				
				currentSkill = skill;
				
				gameObject.SetActive(true);

				var infoDisplay = skill.Get<SkillBehaviourInfoDisplay>();
				var prefab = prefabSkillInfo;
				if (infoDisplay != null && infoDisplay.customSkillInfo != null) {
					prefab = infoDisplay.customSkillInfo;
				}

				currentSkillInfoBase = Instantiate(prefab, skillInfoContainer.transform);

				currentSkillInfoBase.transform.localPosition = Vector3.zero;
			}

			currentSkillInfoBase.GetComponent<IUISkillInfo>().Initialize(skill);
		}

		public void Refresh() {
			if (currentSkillInfoBase == null) {
				return;
			}

			currentSkillInfoBase.GetComponent<IUISkillInfo>().Refresh();
		}
	}
}
