/*
 * A concrete panel for any ISkill that refreshes all of its sections as soon as it is initialized.
 */
using Mechanicus.Dungeon.Data.Skills;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.UI {
	public class UISkillInfoBase : UISkillInfo<ISkill> {
		protected override void Initialize() {
			Refresh();
		}
	}
}
