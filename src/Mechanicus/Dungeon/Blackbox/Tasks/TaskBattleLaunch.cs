/*
 * Drives the whole start of a battle as one coroutine. It records the launch, initializes camera
 * and room, and plays the room's start timeline. It then prunes Necron units, spawns servoskulls,
 * builds grids, places enemies, platforms and interactives, and scans pathfinding. After that,
 * OnEnded handles unit placement, UI, the room's scripted tasks and intro, and finally
 * TaskBattleLaunchDeploy. Each phase is a yielded subtask, and WaitUntilTimelineEmpty is yielded
 * between phases so queued steps play out before later phases run. Order matters: grids are
 * initialized only after the room is set, and the A* scan follows all placement.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;

using Mechanicus.Data.Entities;
using Mechanicus.Data.Libraries;
using Mechanicus.Saves;

using AssetLibrary = ZenveVik.AssetLibrary.AssetLibrary;
using ZenveVik.Utils.Fmod;
using ZenveVik.PathFinding;

using Mechanicus.ArkMechanicus.UI;
using ZenveVik.Utils;
using ZenveVik.Utils.YieldInstruction;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBattleLaunch : Task
    {
        public TaskBattleLaunch() : base()
        {
        }

        public override IEnumerator Execute()
        {
			AddAction(new ActionBattleLaunch());
			yield return Execute(new TaskBattleInitialize());
			yield return Execute(new TaskBattleTimelineInitialize(BattleManager.room.timelineStart));
			yield return WaitUntilTimelineEmpty.Default;
			yield return Execute(new TaskBattleObjectivesCheck(false));

			//destroy unused units
			foreach (INodeControllable node in SearchINodeControllableFactory.GetAllActiveAlive(DungeonManager.GetNecron().GetPlayer()))
			{
				// Keeps Necron units whose awake level is at or below the dungeon's current alarm
				// level. For example, with alarm level 2, a unit at level 2 stays, while one at
				// level 3 gets a despawn action and its GameObject destroyed.
				if(node.GetAwakeLevel() <= DungeonManager.dungeonAwakeGauge.GetCurrentAlarmLevel())
                {
					continue;
                }
				this.AddAction(new ActionNodeDespawn(node.Get()));
				AppendStep(new StepGameObjectDestroy(node.Get().gameObject));
			}

			//custom despawn
			var taskDespawn = BattleManager.room.taskCustomDespawn;
			if (taskDespawn != null)
            {
				// Each room-owned task is reset before it is executed, here and in OnEnded, so it
				// can run again on a later launch.
				taskDespawn.Reset();
				yield return Execute(taskDespawn);
			}

			// i counts servoskulls across all techpriests and selects each one's interactive step
			// layer. For example, techpriests holding one and two servoskulls give indices 0, 1
			// and 2.
			int i = 0;
			//spawn
            foreach (INodePlayable playable in DungeonManager.GetAllMechanicusPlayable())
            {
				// Only techpriests are searched for servoskull equipment; other playable units are
				// skipped.
				NodeTechpriest techpriest = playable as NodeTechpriest;
				if(techpriest == null)
                {
					continue;
                }
				foreach (IEquipment equipmentServoSkull in techpriest.data.equipments.Gets<EquipmentBehaviourServoskull>())
				{
					yield return SpawnServoskull(equipmentServoSkull, techpriest, TimelineConfig.GetInteractiveLayer(i));
					i++;
				}
			}

			//setup
			yield return Execute(new TaskBattleSetRoom(BattleManager.room, OnBeforeActivate, OnActivate));
			//compute grid
			BattleManager.GridManager.InitGrids();

			//enemies
			yield return Execute(new TaskBattleSpawnEnemies());

			//platforms
			foreach (IPlatform platform in SearchIPlatformFactory.GetAll())
			{
				yield return Execute(new TaskIPlatformOnBattleInitialized(platform));
			}

			//interactives
			foreach (INodeInteractive node in SearchINodeInteractiveFactory.GetAll())
            {
				yield return Execute(new TaskINodeInteractiveInitialize(node));
			}

			//canticle
			yield return Execute(new TaskCanticleInitialize());

			//scan pathfinding
			foreach (GridRoom grid in BattleManager.GridManager.GetGrids())
            {
				foreach (GridNode gridNode in grid.GetNodes())
				{
					// Every node of every grid gets an A* scan effect. This runs after InitGrids
					// and after enemies, platforms and interactives are set up.
					Apply(new GameEffectGridNodeAStarScan(gridNode));
				}
			}
			// Forces pending pathfinding graph updates to complete now, so the post-scan
			// interactive tasks below run against the updated graph.
			AstarPath.active.FlushGraphUpdates();

			//post scan interactives
			foreach (INodeInteractive node in SearchINodeInteractiveFactory.GetAll())
			{
				yield return Execute(new TaskINodeInteractiveLaunchPostAScan(node));
			}

			//finalize
			yield return OnEnded();

        }
		/// <summary>
		/// Spawns a servoskull from one equipment at its techpriest's position, keeping all steps
		/// on the given layer. It stores the new node in the equipment data, then adds the owner
		/// action and the follow task on that same layer.
		/// </summary>
		IEnumerator SpawnServoskull(IEquipment equipmentServoskull, NodeTechpriest techpriest, TimelineConfig.LAYER layer)
		{
			EquipmentBehaviourServoskull bhv = equipmentServoskull.Get<EquipmentBehaviourServoskull>();
			EquipmentBehaviourServoskullData data = equipmentServoskull.GetData<EquipmentBehaviourServoskullData>();
			//spawn
			Servoskull entityServoskull = new Servoskull(bhv.GetServoskullData());
			TaskEntitySpawnFactory task = new TaskEntitySpawnFactory(entityServoskull, techpriest.Node.Position);
			yield return Execute(task.SetStepLayer(layer));
			//equipment
			data.Servoskull = entityServoskull.Node;
			AppendStep(new StepGameObjectShow(entityServoskull.Node.gameObject), layer);
			//action
			AddAction(new ActionNodeServoskullSetOwner(entityServoskull.Node, techpriest).AddParam(BlackboxConfig.PARAMS.STEP_LAYER, layer));
			//follow
			yield return Execute(new TaskNodeServoskullFollowSet(entityServoskull.Node, techpriest.Node).SetStepLayer(layer));
		}

		private void OnBeforeActivate()
		{
		}

		/// <summary>
		/// Passed to TaskBattleSetRoom as a callback. It moves every playable unit, and every
		/// servoskull found for it, into the battle room and refreshes their searches. It then adds
		/// each interactive's transform to the camera as a main object.
		/// </summary>
		private void OnActivate()
		{
			//change nodes room
			foreach (INodePlayable node in DungeonManager.GetAllMechanicusPlayable())
			{
				AddAction(new ActionNodeChangeRoom(node.Get(), BattleManager.room));
				node.RefreshSearch();

				//servoskulls
				foreach (NodeServoskull sNode in SearchINodeSkillableFactory.GetServoskulls(node))
				{
					AddAction(new ActionNodeChangeRoom(sNode.Node, BattleManager.room));
					((INode)sNode).RefreshSearch();
				}
			}
			//add interactives to camera
			foreach (INodeInteractive node in SearchINodeInteractiveFactory.GetAll())
            {
				AppendStep(new StepCameraAddMainObject(BattleManager.engine3D.containerCamera, node.Get().transform));
			}
		}
		/// <summary>
		/// Second half of the launch. It centres the camera on the room's floor bounds, initializes
		/// platforms and area triggers, places units, runs the scripted room tasks and intro
		/// presentation, and ends by starting deployment.
		/// </summary>
		IEnumerator OnEnded()
        {

			AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, ((ZenveVik.Interfaces.IBoundable)BattleManager.room.cameraFloorPositionBounds).Get().center, 0f, 0f));

			//can walk
			foreach (INodeControllable node in SearchINodeControllableFactory.GetAllActiveAlive(DungeonManager.GetNecron().GetPlayer()))
			{
				// Applies the walkable action with false to each live Necron unit before platforms
				// and area triggers are initialized.
				AddAction(new ActionINodeWalkable(node, false));
			}
			yield return new CustomWaitForNextFrame();
            foreach (IPlatform platform in SearchIPlatformFactory.GetAll())
            {
				yield return Execute(new TaskIPlatformInit(platform));
			}
			foreach (IAreaTrigger areaTrigger in SearchIAreaTriggerFactory.GetAll())
			{
				yield return Execute(new TaskIAreaTriggerInit(areaTrigger));
			}
			//spawn
			if (BattleManager.room.taskCustomSpawn != null)
			{
				// When the room supplies its own spawn task, it is reset, given every playable
				// unit, and run; units then face their closest enemies.
				BattleManager.room.taskCustomSpawn.Reset();
				BattleManager.room.taskCustomSpawn.SetPlayableToSpawns(DungeonManager.GetAllMechanicusPlayable());
				yield return Execute(BattleManager.room.taskCustomSpawn);
				yield return Execute(new TaskUnitsLookAtClosestEnemies(-1));
			}
			else if (DungeonManager.testMod == DungeonManager.TEST_MOD.ROOM && BattleManager.room.GetComponent<RoomTest>().tryToSpawnTroopsAtStart)
			{
				// In ROOM test mode with tryToSpawnTroopsAtStart set, every living playable unit
				// is placed randomly.
				yield return Execute(new TaskBattleRandomlyDeployMechanicusEntities(DungeonManager.GetAllMechanicusPlayableNotDead()));
			}
            else
            {
				// Default case: only living techpriests are placed randomly, leaving other units
				// for the deployment phase.
				yield return Execute(new TaskBattleRandomlyDeployMechanicusEntities(DungeonManager.GetTechpriestsNotDead()));
			}

			//spawn servoskulls
			foreach (NodeServoskull node in SearchNodeServoskullFactory.GetAll())
			{
				// Each servoskull is teleported to the grid position of the controllable it is
				// linked to, which has just been placed above.
				AddAction(new ActionNodeServoskullTeleport(node, ((INodeHacker)node).GetINodeControllable().GridNode.Position, true));
			}

			AppendStep(new StepUITurnEntitiesRefresh());
			//reset tp
			yield return Execute(new TaskBattleRefillTacticalPoint(true));

			// Queued steps must finish before the battle is shown and turn entities are set up
			// from every active controllable.
			yield return WaitUntilTimelineEmpty.Default;

			//show Battle
			AddAction(new ActionBattleShow());
			//setup
			AddAction(new ActionTurnEntitySetup(BattleManager.TurnManager, SearchINodeControllableFactory.GetAllActive().ToList()));
			AppendStep(new StepUITurnEntitiesShow());

			//UI
			AppendStep(new StepUILoadingHide(2f));
			AppendStep(new StepUIPostFXMatrix(AssetLibrary.Get<UIDungeonLibrary>().matPostFXBattleStart, 2f, true, false, false).SetInstant());

			//called
			ITaskTriggerable taskInitializationNoTrigger = BattleManager.room.taskAfterInitialization;
			// Two room tasks may run after initialization: the general one first, then the
			// OnlyOnStart one.
			if (taskInitializationNoTrigger != null)
            {
				taskInitializationNoTrigger.Reset();
				yield return Execute(taskInitializationNoTrigger);
			}
			//called
			ITaskTriggerable taskInitializationNoTriggerFirstTime = BattleManager.room.taskAfterInitializationOnlyOnStart;
			if (taskInitializationNoTriggerFirstTime != null)
			{
				taskInitializationNoTriggerFirstTime.Reset();
				yield return Execute(taskInitializationNoTriggerFirstTime);
			}

			//timeline start
			yield return Execute(new TaskBattleTimelineStart(BattleManager.room.timelineStart));
			ITaskTriggerable taskBattleAfterTimelineStart = BattleManager.room.afterTimelineStart;
			if (taskBattleAfterTimelineStart != null)
            {
				taskBattleAfterTimelineStart.Reset();
				yield return Execute(taskBattleAfterTimelineStart);
			}

			//trigger enter room for objective
			foreach (Node node in SearchNodeFactory.GetAllActive())
            {
				yield return Execute(new TaskNodeRoomEnter(node));
			}

			//cinematic
			yield return Execute(new TaskCinematicCheck(BattleManager.room.cinematic, Cinematic.TRIGGERS.BATTLE_LAUNCH));
			//interactive
			yield return Execute(new TaskINodeInteractiveAutoExecuteWhenEnterRoomTriggerAll(null));
			//objective start
			TaskBattleObjectiveTitleShow taskObjectiveShowTitle = BattleManager.GetObjective().GetTaskShowTitle();
			if(taskObjectiveShowTitle != null)
            {
				yield return Execute(taskObjectiveShowTitle);
			}
			yield return WaitUntilTimelineEmpty.Default;
			//tuto
			if (BattleManager.room.roomData == AssetLibrary.Get<StoryLibrary>().tutorialLastFight)
			{
				// The boss tutorial popup shows only when this room's data is the story library's
				// last tutorial fight; the save's matching story entry is passed with it.
				yield return Execute(new TaskTutorialPopup(UITutoStoryManager.POSITION.MIDDLE, AssetLibrary.Get<StoryLibrary>().tutoBattleBossExplo.messages, SaveManager.Get().dataArk.story.tutoBattleBossExplo));
			}

			yield return Execute(new TaskBattleDialogUnitStart());
			yield return WaitUntilTimelineEmpty.Default;
			// Deployment starts only after the unit dialog has played and the timeline is empty
			// again.
			yield return Execute(new TaskBattleLaunchDeploy());
		}
	}
}
