/*
 * Prepares the cognition extraction skill on top of the single-target prepare flow. Initialize
 * reads the most cognition the skill can extract. The preview text clamps that amount to the room
 * left in the player's cognition gauge. A full gauge is reported through CheckError, with error
 * display turned off. While main targets are shown, the tactical point bars on collectables are
 * hidden and every active enemy gets a custom bar with the unclamped amount. Hiding reverses both.
 */
using ZenveVik.AssetLibrary;
using I2.Loc;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillMechadendriteCognitionPrepare : TaskSkillAttackSingleTargetPrepare
	{
		int nbCognitionToCollect = 0;

		public TaskSkillMechadendriteCognitionPrepare()
		{
		}

		public TaskSkillMechadendriteCognitionPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }

		protected override void Initialize()
		{
			// Takes the Max of the first value's raw range from the skill's default target info.
			// It expects that info to be an ITargetResearcher with at least one value, otherwise
			// the cast or First() throws.
			nbCognitionToCollect = ((ITargetResearcher)skill.Get<SkillBehaviourTarget>().GetDefaultInfo()).GetValues().First().GetRawValue().Max;
		}

		protected override Color GetGridNodeRadiusColor()
		{
			return ColorConstant.supportColor;
		}

		protected override Material GetAimMaterial()
		{
			return null;
		}

		protected override bool SelectMainTargets()
		{
			return true;
		}

		protected override bool OverrideTextInfoDisplay()
		{
			return true;
		}

		protected override void TextInfoDisplay(INodeDestroyable nodeDestroyable)
		{

			int nb = nbCognitionToCollect;
			// With 5 to collect and 3 empty slots the preview shows 3. With 0 empty slots it gives
			// 0, which takes the full-gauge error branch.
			nb = Mathf.Clamp(nb , 0, SearchNodePlayerConstraints.GetEmptyCognition()); 

			if (nb == 0)
			{
				// The error appears above the caster for 1.3 seconds, while a gain text appears on
				// the node passed in.
				AppendStep(
					new StepHUDINodeTextInfoShow(item, 1.3f)
						.SetLine3(
							I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Error_Cognition_Full),
							ColorConstant.cognitionUIColor
						)
				);
			}
			else
			{
				AppendStep(
					new StepHUDINodeTextInfoShow(nodeDestroyable)
						.SetLine1(
							I2LocalizationManager.Format(ScriptLocalization.Effects.HUD_Gain_Cognition, nb),
							ColorConstant.cognitionUIColor
						)
				);
			}
		}

		protected override bool CheckError()
		{
			return SearchNodePlayerConstraints.IsCognitionGaugeFull();
		}

		protected override bool NeedToShowErrors()
		{
			return false;
		}

		protected override void CustomShowMainTarget()
		{
			List<INodeTacticalPointCollectable> tacticalPointCollectables = SearchINodeTacticalPointCollectableFactory.GetAllCollectable().ToList();
			foreach (INodeTacticalPointCollectable collectable in tacticalPointCollectables)
			{
				AppendStep(new StepHUDTacticalPointBarHide(collectable));
			}

			List<INodeDestroyable> destroyables = SearchINodeDestroyableFactory.GetAllEnemyActive(item.GetPlayer()).ToList();
			foreach (INodeDestroyable enemy in destroyables)
			{
				AppendStep(new StepHUDTacticalPointBarShowCustom(enemy, nbCognitionToCollect));
			}
		}

		protected override void CustomHideMainTarget()
		{
			List<INodeTacticalPointCollectable> tacticalPointCollectables = SearchINodeTacticalPointCollectableFactory.GetAllCollectable().ToList();
			foreach (INodeTacticalPointCollectable collectable in tacticalPointCollectables)
			{
				AppendStep(new StepHUDTacticalPointBarShow(collectable));
			}

			List<INodeDestroyable> destroyables = SearchINodeDestroyableFactory.GetAllEnemyActive(item.GetPlayer()).ToList();
			foreach (INodeDestroyable enemy in destroyables)
			{
				AppendStep(new StepHUDTacticalPointBarHide(enemy));
			}
		}
	}
}
