/*
 * Finishes the launch. It lets the player deploy units, starts battle music if none is playing,
 * turns units toward enemies and resets the camera zoom. It then refreshes and unlocks unit state,
 * checks objectives and starts the battle and turn loop. Deployment is skipped when the room has
 * its own spawn task, because that task already placed units during the launch.
 */
using UnityEngine;
using System.Collections;

using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Data.Level;

using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Libraries;

using ZenveVik.Utils.Fmod;
using AssetLibrary = ZenveVik.AssetLibrary.AssetLibrary;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskBattleLaunchDeploy : Task
	{
		public TaskBattleLaunchDeploy() : base()
        {
        }

		public override IEnumerator Execute()
		{
			AppendStep(new StepUITurnEntitiesRefresh());
			//have to deploy nodes
			if (BattleManager.room.taskCustomSpawn == null)
			{
				// With enough tactical points to spawn a troop, every living playable unit is
				// offered for deployment; otherwise only the living techpriests are.
				if (SearchNodePlayerConstraints.HasTacticalPoint(DungeonManager.GetMechanicus(), DungeonManager.GetMinimumCognitionPointToSpawnTroop()))
				{
					//spawn all mechanicus playable units
					yield return Execute(new TaskBattleDeployMechanicusEntities(DungeonManager.GetAllMechanicusPlayableNotDead(), false));
				}
				else
				{
					//spawn only neccessary units
					yield return Execute(new TaskBattleDeployMechanicusEntities(DungeonManager.GetTechpriestsNotDead(), false));
				}
			}
			// Battle music is chosen from the room data, whether a Necron lord is present, and the
			// difficulty, and is started with a 2-second argument.
			if(!FmodConfig.HasBattleMusic())
            {
				FmodEventInstance fmodEventVolumeParameter = AssetLibrary.Get<SoundLibrary>().GetBattleMusic(BattleManager.room.roomData, SearchINodeDestroyableFactory.HasNecronLord(), DungeonManager.GetDifficulty());
				AppendStep(new StepFmodEventInstanceStartBattleMusic(fmodEventVolumeParameter, 2f));
			}

			yield return Execute(new TaskUnitsLookAtClosestEnemies(180f));
			AppendStep(new StepCameraZoomTo(BattleManager.engine3D.containerCamera, -30f, 1f));
			//can walk
			foreach (INodeControllable node in SearchINodeControllableFactory.GetAllActiveAlive(DungeonManager.GetMechanicus().GetPlayer()))
			{
				// Only the Mechanicus player's live units get a state refresh. The walkable action
				// below then covers live units of every player.
				yield return Execute(new TaskNodeRefreshState(node.Get(), true, false));
			}
			foreach (INodeControllable node in SearchINodeControllableFactory.GetAllActiveAlive())
			{
				AddAction(new ActionINodeWalkable(node, false));
			}
			//setup objective
			yield return Execute(new TaskBattleObjectivesCheck(true));
			//launch
			yield return Execute(new TaskBattleStart());
			// The turn loop is started as a separate clean task rather than yielded, so this
			// launch chain ends here.
			BlackboxManager.StartCleanTask(new TaskBattleTurnEntityNext());
		}
	}
}
