/*
 * On click, plays the referenced skill's use sound attached to the main camera, then dispatches
 * the skill-execute event for this panel's skill with true.
 */
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Input;
using UnityEngine;

namespace Mechanicus.Dungeon.UI {
	public class UISkillInfoStatUse : UISkillInfoStat {
		public void OnClick() {
			Debug.Log("Playing skill use sound: " + skill.GetRefSkill().GetUseSound());
			UnityEngine.Camera.main.gameObject.SafePlayOneShotAttached(skill.GetRefSkill().GetUseSound());
		
			InputEvents.OnBtnSkillExecuteClicked.Dispatch(skill, true);
		}
	}
}
