/*
 * Sets up the repair skill's targeting preview with an ally colour and aim material, no
 * main-target selection, and a repair value text instead of the default one. Using the skill runs
 * the repair execute task first.
 */
using ZenveVik.AssetLibrary;
using I2.Loc;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using System.Collections;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillMechadendriteRepairPrepare : TaskSkillAttackSingleTargetPrepare
	{
		public TaskSkillMechadendriteRepairPrepare()
		{
		}

		public TaskSkillMechadendriteRepairPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }

		protected override IEnumerator Use()
		{
			// The repair task runs to completion on the chosen target before the base use steps
			// continue.
			yield return Execute(new TaskSkillMechadendriteRepairExecute(item, skill, targetDestroyableInfo));

			yield return base.Use();
		}

		protected override Color GetGridNodeRadiusColor()
		{
			return ColorConstant.gridNodeAllyColor;
		}

		protected override Material GetAimMaterial()
		{
			return AssetLibrary.Get<HUDLibrary>().matLineAimTargetAlly;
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
			// The repair amount comes from targetDamageValue and is shown on the health damage
			// line through string.Format.
			AppendStep(
				new StepHUDINodeTextInfoShow(nodeDestroyable)
					.SetLineDamage(
						string.Format(ScriptLocalization.HUD.RepairValue, targetDamageValue.GetValue().GetText()),
						DamageConstant.DAMAGE_TYPE.HEALTH
					)
			);
		}
	}
}
