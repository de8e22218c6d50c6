/*
 * Targeting phase for the healing claw, built on the single-target attack prepare but set up for
 * allies: the grid radius uses the ally colour and the aim line uses the ally material. On use it
 * runs TaskSkillHealingClawExecute on the chosen target info before the base Use.
 * SelectMainTargets returns false, and the text info is overridden to show a repair value instead
 * of the inherited display.
 */
using System.Collections;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillHealingClawPrepare : TaskSkillAttackSingleTargetPrepare
	{
		public TaskSkillHealingClawPrepare(){}

		public TaskSkillHealingClawPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill){}

		protected override IEnumerator Use()
		{
			yield return Execute(new TaskSkillHealingClawExecute(item, skill, targetDestroyableInfo));
			
			yield return base.Use();
		}

		protected override Color GetGridNodeRadiusColor()
		{
			return ColorConstant.gridNodeAllyColor;
		}

		protected override Material GetAimMaterial()
		{
			return ZenveVik.AssetLibrary.AssetLibrary.Get<HUDLibrary>().matLineAimTargetAlly;
		}

		protected override bool SelectMainTargets()
		{
			return false;
		}

		protected override bool OverrideTextInfoDisplay()
		{
			return true;
		}

		protected override void TextInfoDisplay(INodeDestroyable nodeDestroyable)
		{
			// The text of targetDamageValue fills the localized RepairValue format, and the line
			// is tagged with the HEALTH damage type.
			AppendStep(new StepHUDINodeTextInfoShow(nodeDestroyable)
				.SetLineDamage(string.Format(I2.Loc.ScriptLocalization.HUD.RepairValue, targetDamageValue.GetValue().GetText()), DamageConstant.DAMAGE_TYPE.HEALTH));
		}
	}
}
