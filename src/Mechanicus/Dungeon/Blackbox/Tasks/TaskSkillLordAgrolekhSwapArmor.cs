/*
 * Swaps the caster's maximum physical and energetic armor inside a scripted sequence of HUD text,
 * animation, glitch VFX and waits. Steps go onto the timeline and armor actions are added as the
 * coroutine runs. It then waits for the timeline to drain before hiding the health bar it may have
 * shown.
 */
using System.Collections;
using Mechanicus.Data.Entities;
using ZenveVik.AssetLibrary;
using I2.Loc;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillLordAgrolekhSwapArmor : TaskINodeSkillableSkillExecute
	{
		public TaskSkillLordAgrolekhSwapArmor()
			: base()
		{
		}

		public override IEnumerator Execute()
		{
			yield return base.Execute();

			INodeDestroyable nodeDestroyable = item as INodeDestroyable;
			// Only destroyable nodes carry armor, so any other item ends the task right after the
			// base execute.
			if (nodeDestroyable == null)
				yield break;
			// Scan state is read once, so the health bar is hidden at the end only if it was shown
			// at the start.
			bool wasScanned = nodeDestroyable.IsScanned();
			if (wasScanned)
			{
				AppendStep(new StepHUDINodeDestroyableHealthShow(nodeDestroyable, -1));
			}
			AppendStep(new StepHUDINodeTextInfoShow(item, 1.5f)
							.SetLine1(ScriptLocalization.HUD.NightmareShroud, Color.white));

			AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Special_Ability, true));

			AppendStep(new StepWait(1f));
			AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().agrolekhGlitches, item.GetCenterPosition()));

			AppendStep(new StepWait(1f));
			// Both values are read into locals before either action is added, so each setter gets
			// the original other value; physical 3 and energetic 5 become physical 5 and energetic
			// 3.
			int physicalArmor = nodeDestroyable.GetLife().Get(EntityLife.TYPE.ARMOR_PHYSICAL);
			int energicArmor = nodeDestroyable.GetLife().Get(EntityLife.TYPE.ARMOR_ENERGETIC);
			AddAction(new ActionINodeDestroyableArmorPhysicalMaxSet(nodeDestroyable, energicArmor));
			AddAction(new ActionINodeDestroyableArmorEnergeticMaxSet(nodeDestroyable, physicalArmor));

			AppendStep(new StepWait(1f));
			// The health bar is hidden only after every queued step, including the swap, has
			// played.
			yield return WaitUntilTimelineEmpty.Default;

			if (wasScanned)
			{
				AppendStep(new StepHUDINodeDestroyableHealthHide(nodeDestroyable));
			}
		}
	}
}
