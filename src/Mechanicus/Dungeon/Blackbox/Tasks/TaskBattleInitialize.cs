/*
 * Prepares the battle view before any units are placed. It points the blackbox at the 3D container
 * camera and enables move, zoom and rotation on it. It then queues camera steps and runs the
 * object and room initialization subtasks in order. The camera bounds and the objectives UI are
 * queued only after the room task has run, and both read from BattleManager.room. OnExecute
 * subscribers are notified last.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using ZenveVik.Utils;
using ZenveVik.Utils.YieldInstruction;
using ZenveVik.PathFinding;
using ZenveVik.AssetLibrary;

using Mechanicus.Saves;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Equipments;

using ZenveVik.Utils.Fmod;
using Mechanicus.ArkMechanicus.UI;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskBattleInitialize : Task
	{
		/// <summary>
		/// Raised at the end of every Execute, once all steps are appended. Because it is static,
		/// handlers stay attached across battles until they are removed.
		/// </summary>
		public static event System.Action OnExecute;

		public override IEnumerator Execute()
        {
			BlackboxManager.SetCamera(BattleManager.engine3D.containerCamera);
			//task camera
			BlackboxManager.cameraTask
				.SetActiveMove(true)
				.SetActiveZoom(true)
				.SetActiveRotation(true);
			//active
			BlackboxManager.ActiveCamera();
			// baseYCameraRotation is nullable. When it is unset, no rotation step is queued and
			// only the zoom step follows.
			if(BattleManager.room.template.data.baseYCameraRotation != null)
            {
				AppendStep(new StepCameraRotateYTo(BattleManager.engine3D.containerCamera, (float)BattleManager.room.template.data.baseYCameraRotation, 0f));
			}
			AppendStep(new StepCameraZoomTo(BattleManager.engine3D.containerCamera, -30f, 0f));
			yield return new CustomWaitForNextFrame();
			yield return Execute(new TaskObjectInitialize(BattleManager.go));
			yield return new CustomWaitForNextFrame();
			AppendStep(new StepNoosphereDisable());
			AppendStep(new StepBattleShow());
			yield return Execute(new TaskRoomInitialize(BattleManager.room));
			AppendStep(new StepCameraBounds(BattleManager.engine3D.containerCamera, BattleManager.room.cameraFloorPositionBounds));
			AppendStep(new StepUIObjectivesShowBattle(BattleManager.room.template.data.objectives));

			// The pillar step is queued only when the search finds a Neftusk lord node; otherwise
			// it returns null and nothing is added.
			NodeNecronLordNeftusk neftusk = SearchINodeDestroyableFactory.GetNodeLordNeftusk();
			if (neftusk != null)
            {
				AppendStep(new StepNodeNecronLordNeftuskInitPillar(neftusk));
            }

			if (OnExecute != null)
            {
				OnExecute();
			}
		}
	}
}
