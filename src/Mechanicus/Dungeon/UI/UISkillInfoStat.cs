/*
 * Fills one stat row from a SkillStat: the translated name and description, an optional colour
 * applied to both texts, a buff or debuff icon chosen by the stat's state, and a physical or
 * energetic damage icon chosen by its damage type.
 */
using Mechanicus.Data.Constants;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using ZenveVik.I2Localization;
using Mechanicus.Dungeon.Data.Skills;

namespace Mechanicus.Dungeon.UI {
	public class UISkillInfoStat : MonoBehaviour {
		[SerializeField]
		TextMeshProUGUI txtName;

		[SerializeField]
		TextMeshProUGUI txtDescription;

		[SerializeField]
		Image buff;

		[SerializeField]
		Image debuff;

		[SerializeField]
		Image damagePhysical;

		[SerializeField]
		Image damageEnergetic;

		protected ISkill skill;

		SkillStat stat;

		public void Initialize(ISkill skill, SkillStat stat) {
			this.skill = skill;
			this.stat = stat;
			
			// With a null stat, only the skill is stored; the use widget is initialized this way.
			if (stat == null) {
				return;
			}
			
			txtName.text = stat.GetName().Translate();
			txtDescription.text = stat.GetDescription().Translate();

			var color = stat.GetColor();
			// A null colour keeps the texts' existing colour.
			if (color != null) {
				txtName.color = (Color) color;
				txtDescription.color = (Color)color;
			}

			// Icons are changed only when both images of a pair are assigned; a state outside the
			// three listed cases leaves them as they were.
			if (buff != null && debuff != null) {
				switch (stat.GetState()) {
					case SkillStat.STATE.DEBUFF:
						buff.enabled = false;
						debuff.enabled = true;
						break;
					case SkillStat.STATE.NEUTRAL:
						buff.enabled = false;
						debuff.enabled = false;
						break;
					case SkillStat.STATE.BUFF:
						buff.enabled = true;
						debuff.enabled = false;
						break;
				}
			}

			if (damageEnergetic != null && damagePhysical != null) {
				var type = stat.GetDamageType();
				switch (type) {
					case DamageConstant.DAMAGE_TYPE.HEALTH_PHYSICAL:
						damagePhysical.enabled = true;
						damageEnergetic.enabled = false;
						break;
					case DamageConstant.DAMAGE_TYPE.HEALTH_ENERGETIC:
						damagePhysical.enabled = false;
						damageEnergetic.enabled = true;
						break;
					// Any other damage type hides both damage icons.
					default:
						damagePhysical.enabled = false;
						damageEnergetic.enabled = false;
						break;
				}
			}
		}
	}
}
