/*
 * Swaps the positions of the caster and a chosen target. After the base skill execute, it records
 * both grid positions, frames both nodes with the camera, shows a localized text line over the
 * caster and phases both nodes out. Teleport actions, each followed by a state refresh, move the
 * caster to the target's old spot and the target to the caster's. Phase-in steps and the camera
 * release follow.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ZenveVik.Engine3D;
using ZenveVik.PathFinding;
using FMOD.Studio;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillVargardSwap : TaskINodeSkillableSkillExecute
	{
		private INodeDestroyable target;

		public TaskSkillVargardSwap ()
		{
		}

		public TaskSkillVargardSwap (INodeSkillable nodeSkillable, ISkill skill, INodeDestroyable target) :
			base (nodeSkillable, skill)
		{
			this.target = target;
		}

		override public IEnumerator Execute ()
		{
			yield return base.Execute ();

			// Both positions are read before any teleport, so the second move still uses the
			// caster's original spot.
			Vector3 oldPosition = item.GridNode.Position;
			Vector3 targetPosition = target.GridNode.Position;

			// center camera
			CameraContainer camera = BattleManager.engine3D.containerCamera;
			// Opens a two-point camera view that is closed by StepCameraCenterViewPointsEnd at the
			// end of the task.
			AppendStep (new StepCameraCenterViewPointsStart (camera, new List<Vector3> {
				item.GetCenterPosition (),
				target.GetCenterPosition ()
			}, 10));
			// Short pause so the camera framing is queued before the text and phase steps.
			AppendStep (new StepWait (0.5f));

			// action info
			AppendStep (new StepHUDINodeTextInfoShow (item, 1.5f).SetLine1 (
				I2LocalizationManager.Format (I2.Loc.ScriptLocalization.HUD.VargardSwapSkill), Color.white));

			// swap
			// view of nodes swapping
			AppendStep (new StepNodeNecronsPhaseShifting (item.Get (), 1f, 0));
			AppendStep (new StepNodeNecronsPhaseShifting (target.Get (), 1f, 0));
			// The wait matches the 1-unit phase duration, so the teleport actions come after the
			// phase-out steps are queued.
			AppendStep (new StepWait (1f));

			AddAction (new ActionINodeTeleport (item, targetPosition, true));
			yield return Execute (new TaskNodeRefreshState (item.Get (), true, true));
			AddAction (new ActionINodeTeleport (target, oldPosition, true));
			yield return Execute (new TaskNodeRefreshState (target.Get (), true, true));

			AddAction (new ActionINodeTeleport (item, targetPosition, true));
			AddAction (new ActionINodeTeleport (target, oldPosition, true));


			// view of second stage nodes swapping ended
			AppendStep (new StepNodeNecronsPhaseShifting (item.Get (), 1, 1f));
			AppendStep (new StepNodeNecronsPhaseShifting (target.Get (), 1, 1f));
			AppendStep (new StepWait (1f));

			// camera end
			AppendStep (new StepCameraCenterViewPointsEnd (BattleManager.engine3D.containerCamera));
		}
	}
}
