/*
 * Plays a shield generator's buff skill as a timed sequence. It waits for the timeline to empty
 * and shows an area effect scaled to the skill's range. It then runs the base buff execution and
 * waits for the timeline again. BuffAdded queues, for each buffed target, a lightning projectile,
 * a buff effect and armor gain text, each on its own character layer.
 */
using System.Collections;
using ZenveVik.AssetLibrary;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillGeneratorShieldExecute : TaskSkillBuffTargetExecute
	{
		/// <summary>
		/// Counts the BuffAdded calls and selects the timeline layer for each buffed target, so
		/// their effects play on separate layers.
		/// </summary>
		private int index = 0;

		public TaskSkillGeneratorShieldExecute() : base()
		{
		}

		public TaskSkillGeneratorShieldExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
		{
		}

		public override IEnumerator Execute()
		{
			yield return WaitUntilTimelineEmpty.Default;

			AppendStep(new StepWait(1));

			// Horizontal scale is the area's max range divided by 4, with height kept at 1. For
			// example, a max range of 8 gives a scale of (2, 1, 2).
			Vector3 scale = Vector3.one * skill.Get<SkillBehaviourTarget>().GetDefaultInfo().GetAreaRange().GetRange().Max / 4.0f;
			scale.y = 1;
			AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().necronArea, item.GetCenterPosition()).SetScale(scale));

			yield return base.Execute();

			yield return WaitUntilTimelineEmpty.Default;
			AppendStep(new StepWait(1));
		}

		protected override IEnumerator BuffAdded(TargetBuffableInfo target)
		{
			// Each call takes the next character layer, so the steps for different targets stay on
			// distinct layers.
			TimelineConfig.LAYER layer = TimelineConfig.GetCharacterLayer(index);

			AppendStep(new StepWait(0.8f), layer);
			VFXLibrary vfxLib = AssetLibrary.Get<VFXLibrary>();
			VFXGeneratorLightningContainer vfxc = vfxLib.necronGeneratorLightning;
			Vector3 deltaY = Vector3.up * 0.7f;
			AppendStep(new StepVFXProjectileContainerPlay<VFXGeneratorLightningContainer>(vfxc, item, target.GetTarget(), null, null).SetPosition(item.GetCenterPosition() + deltaY, target.GetTarget().GetCenterPosition() + deltaY), layer);
			AppendStep(new StepVFXPlay<VFX>(vfxLib.genericBuffAdded, target.GetTarget().GetCenterPosition()), layer);

			// Both texts format the literal value 1, showing one point of physical and one point
			// of energetic armor gained.
			string physical = I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Effects.HUD_Gain_Armor_Physic, 1);
			string energetic = I2LocalizationManager.Format(I2.Loc.ScriptLocalization.Effects.HUD_Gain_Armor_Energ, 1);

			AppendStep(new StepHUDINodeTextInfoShow(target.GetTarget(), 2).SetLine1(physical, ColorConstant.armorPhysical), layer);
			AppendStep(new StepHUDINodeTextInfoShow(target.GetTarget(), 2).SetLine2(energetic, ColorConstant.armorEnergetic), layer);
			AppendStep(new StepWait(2), layer);
			
			index++;
			yield break;
		}
	}
}
