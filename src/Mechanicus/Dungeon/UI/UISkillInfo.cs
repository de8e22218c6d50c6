/*
 * Fills a skill tooltip panel from the behaviours attached to a skill: name and description text,
 * a row of stat widgets, one icon per tactical point of cost, the machine-spirit text and
 * background, and the cooldown and use widgets. A container calls the explicit
 * IUISkillInfo.Initialize, which stores the skill cast to T, activates the object and then runs
 * the subclass's Initialize. Refresh rebuilds every section in turn. It sets hasOnlyStats to true,
 * and only RefreshCooldown and RefreshUse clear it, so the stat row's alignment is chosen after
 * both have run.
 */
using System;
using System.Linq;
using ZenveVik.I2Localization;
using I2.Loc;
using Mechanicus.Config;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Input;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;using TMPro;

namespace Mechanicus.Dungeon.UI {
	/// <summary>
	/// A skill that is not a T makes the cast in Initialize throw.
	/// </summary>
	public abstract class UISkillInfo<T> : MonoBehaviour, IUISkillInfo where T : ISkill {
		[SerializeField]
		TextMeshProUGUI labelSkillName;

		[SerializeField]
		TextMeshProUGUI labelDescription;

		[SerializeField]
		Transform cognitionContainer;

		[SerializeField]
		GameObject prCognition;

		[SerializeField]
		Transform statContainer;

		[SerializeField]
		GameObject prSkillStatSeparator;

		[SerializeField]
		UISkillInfoStat prSkillStat;

		[SerializeField]
		UISkillInfoStatUse prSkillStatUse;

		[SerializeField]
		Image prMachineSpiritGaugeItem;

		[SerializeField]
		GameObject prMachineSpiritWarning;

		[SerializeField]
		UISkillInfoStat statCooldown;

		[SerializeField]
		UISkillInfoStat statUse;

		[SerializeField]
		HorizontalLayoutGroup statLayoutGroup;

		[SerializeField]
		GameObject machineSpiritContainer;

		[SerializeField]
		TextMeshProUGUI txtMachineSpiritDescription;

		[SerializeField]
		GameObject bgMain;

		[SerializeField]
		GameObject bgMainMachineSpirit;

		protected T skill;

		/// <summary>
		/// Stays true for a Refresh pass unless the cooldown or use widget was shown during it.
		/// </summary>
		bool hasOnlyStats;

		protected abstract void Initialize();

		/// <summary>
		/// The field has to be set before the subclass's Initialize runs, because that may call
		/// Refresh, which reads skill.
		/// </summary>
		void IUISkillInfo.Initialize(ISkill skill) {
			this.skill = (T)skill;
			
			gameObject.SetActive(true);
			
			Initialize();
		}

		public virtual void Refresh() {
			hasOnlyStats = true;
			
			RefreshInfo();
			RefreshStat();
			RefreshCognition();

			RefreshMachineSpirit();

			RefreshCooldown();
			RefreshUse();

			// The row is centred when neither the cooldown nor the use widget is shown, and
			// left-aligned otherwise.
			if (hasOnlyStats) {
				statLayoutGroup.childAlignment = TextAnchor.LowerCenter;
			} else {
				statLayoutGroup.childAlignment = TextAnchor.LowerLeft;
			}
		}
		
		void IUISkillInfo.Show() {
			gameObject.SetActive(true);
		}

		void RefreshInfo() {
			// A SkillBehaviourDescription is required here, and its skillName is passed to I2 as a
			// translation term.
			labelSkillName.text = LocalizationManager.GetTranslation(skill.Get<SkillBehaviourDescription>().skillName);

			var infoDisplay = skill.Get<SkillBehaviourInfoDisplay>();
			if (infoDisplay == null) {
				labelDescription.text = string.Empty;
				return;
			}
			
			
			string description = string.Empty;

			// Lines come from the skill's own description when in meta with notUseInMeta set, or
			// when useSkillDescription is set; otherwise they come from the info display's
			// description.
			if (GameStateConfig.InMeta() && infoDisplay.notUseInMeta)
			{
				foreach (ILocalizable localizable in skill.Get<SkillBehaviourDescription>().GetDescription()) {
					description += localizable.Translate() + "\n";
				}

				// Each line is newline-terminated and Trim drops the last one, so the lines "A"
				// and "B" give "A\nB".
				labelDescription.text = description.Trim();
				return;
			}
			
			if (infoDisplay.useSkillDescription) {
				foreach (ILocalizable localizable in skill.Get<SkillBehaviourDescription>().GetDescription()) {
					description += localizable.Translate() + "\n";
				}

				labelDescription.text = description.Trim();
				return;
			}

			foreach (ILocalizable localizable in infoDisplay.GetDescription()) {
				description += localizable.Translate() + "\n";
			}

			labelDescription.text = description.Trim();
		}

		void RefreshStat() {
			// Panels without a stat container skip the stat list.
			if (statContainer == null) {
				return;
			}
			
			// Destroy is deferred to the end of the frame, so the children can be iterated while
			// they are being destroyed.
			foreach (Transform child in statContainer) {
				Destroy(child.gameObject);
			}

			var infoDisplay = skill.Get<SkillBehaviourInfoDisplay>();
			if (infoDisplay == null) {
				return;
			}
			
			bool prefabSkillPrinted = false;

			if (infoDisplay.stats == null) {
				return;
			}
			
			int printedNumber = 0;
			foreach (var skillStat in infoDisplay.stats) {
				if (skillStat.AddPrefabStat() == false) {
					continue;
				}
				// A separator goes before every printed stat except the first, and stats whose
				// AddPrefabStat is false are neither shown nor counted: for the stats A (skipped),
				// B and C, the output is B, separator, C.
				if (prefabSkillPrinted || printedNumber > 0) {
					Instantiate(prSkillStatSeparator, statContainer);
					prefabSkillPrinted = false;
				}
				var stat = Instantiate(prSkillStat, statContainer);
				stat.Initialize(skill, skillStat);
				printedNumber++;
			}
		}

		void RefreshCognition() {
			foreach (Transform child in cognitionContainer) {
				Destroy(child.gameObject);
			}
			
			var skillCognitionBehaviour = skill.Get<SkillBehaviourTacticalPointCost>();

			// With no cost behaviour or a cost of 0, the container stays empty.
			if (skillCognitionBehaviour == null || skillCognitionBehaviour.GetCost() == 0) {
				return;
			}

			// A cost of 3 gives three cognition icons.
			for (var i = 0; i < skillCognitionBehaviour.GetCost(); i++) {
				Instantiate(prCognition, cognitionContainer);
			}
		}

		void RefreshMachineSpirit() {
			RefreshBgMain();
			
			var machineSpiritBehaviour = skill.Get<SkillBehaviourMachineSpirit>();

			// The panel shows only when the behaviour exists and yields at least one entry; unlike
			// the main description, the text is not trimmed, so a trailing newline remains.
			if (machineSpiritBehaviour != null && machineSpiritBehaviour.GetDescription().Any()) {
				machineSpiritContainer.gameObject.SetActive(true);
				txtMachineSpiritDescription.gameObject.SetActive(true);

				string txtDescription = string.Empty;
				
				foreach (ILocalizable localizable in machineSpiritBehaviour.GetDescription()) {
					txtDescription += localizable.Translate() + "\n";
				}
				txtMachineSpiritDescription.text = txtDescription;
				return;
			}

			machineSpiritContainer.gameObject.SetActive(false);
			txtMachineSpiritDescription.gameObject.SetActive(false);
		}

		void RefreshBgMain() {
			// The normal background is the default; only equipment whose machine-spirit data
			// reports IsAngry swaps in the alternate one.
			bgMain.gameObject.SetActive(true);
			bgMainMachineSpirit.gameObject.SetActive(false);
			
			IEquipment equipment = skill.GetEquipment();

			if (equipment == null) {
				return;
			}

			EquipmentBehaviourMachineSpiritData data = equipment.GetData<EquipmentBehaviourMachineSpiritData>();
			if (data == null) {
				return;
			}
			if (data.IsAngry()) {
				bgMain.gameObject.SetActive(false);
				bgMainMachineSpirit.gameObject.SetActive(true);
				return;
			}
		}

		void RefreshCooldown() {
			// Hidden up front so that a refresh finding no cooldown stat leaves the widget hidden.
			statCooldown.gameObject.SetActive(false);
			SkillBehaviourInfoDisplay skillBehaviourInfoDisplay = skill.Get<SkillBehaviourInfoDisplay>();
			if (skillBehaviourInfoDisplay == null || skillBehaviourInfoDisplay.stats == null) {
				return;
			}

			SkillStatCooldown skillStatCooldown = null;

			// Only the first SkillStatCooldown is used here; the same stat can also appear in the
			// stat list if its AddPrefabStat returns true.
			foreach (var stat in skillBehaviourInfoDisplay.stats) {
				if (stat is SkillStatCooldown) {
					skillStatCooldown = (SkillStatCooldown)stat;
					break;
				}
			}

			if (skillStatCooldown == null) {
				return;
			}
			statCooldown.gameObject.SetActive(true);
			statCooldown.Initialize(skill, skillStatCooldown);
			
			hasOnlyStats = false;
		}

		void RefreshUse() {
			statUse.gameObject.SetActive(false);
			
			SkillBehaviourInfoDisplay skillBehaviourInfoDisplay = skill.Get<SkillBehaviourInfoDisplay>();

			if (skillBehaviourInfoDisplay == null) {
				return;
			}

			if (skillBehaviourInfoDisplay.displayUse == false) {
				return;
			}
			// The use widget needs displayUse and is never shown in the meta game.
			if (GameStateConfig.InMeta()) {
				return;
			}
			
			statUse.gameObject.SetActive(true);
			// With a null stat, UISkillInfoStat.Initialize only stores the skill, which the click
			// handler needs.
			statUse.Initialize(skill, null);
			
			hasOnlyStats = false;
		}
	}
}
